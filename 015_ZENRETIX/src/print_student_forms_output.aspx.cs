/*
 * Builds student information form PDFs from a template stored as XML, then either sends them to
 * the browser or emails them. The one method shown reads its options from controls in the passed
 * placeholder and loads student rows, or an empty table for a blank form. It fetches the selected
 * template by name and hands each FormItem node to a Process method of the same partial class,
 * chosen by the node's type attribute; those methods share state with this one through fields.
 * With student data it can email one PDF per row to contacts and per student to students, then
 * builds a batch PDF holding a mail log and the forms that were not emailed. A blank form is drawn
 * straight from the shared layout lists, and either result is streamed as a PDF download from a
 * temp file.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.IO;
using System.Xml;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using PrireTia;
using GalmeNia;
using TelmeLio;
using VelleLor;
using System.Net.Mail;

public partial class print_student_forms_output
{
    /// <summary>
    /// Entry point for the output page. incph must contain every control looked up below, because
    /// each FindControl result is cast and used without a null check. IsEmptyForm picks between a
    /// blank layout-only form and real student data. The method ends the HTTP response itself when
    /// it produces a PDF. It returns early, with only a client alert, when the template cannot be
    /// read or the attachments are too large.
    /// </summary>
    public void Do_print_student_forms_output(ContentPlaceHolder incph, bool IsEmptyForm)
    {
        // The placeholder is kept in a field so the alert calls further down can register scripts
        // against it.
        cph = incph;

        CurrentUserSettings.GetCurrentUserPriv(8);

        // The three option checkboxes are read first because they shape the student table before
        // anything else runs.
        CheckBox cb_sortby = (CheckBox)cph.FindControl("cb_sort");
        CheckBox cb_print = (CheckBox)cph.FindControl("cb_print");
        CheckBox cb_print_rec = (CheckBox)cph.FindControl("cb_printRec");

        // These flags live in fields that are shared with the rest of the partial class rather
        // than in locals.
        _sort_by_primary_contact = cb_sortby.Checked;
        _print1 = cb_print.Checked;
        _print2 = cb_print_rec.Checked;


        // A blank form gets an empty table with no rows and no columns, so no per-student data is
        // drawn and no mail is sent.
        if (IsEmptyForm)
        {
            _dtStudents = new DataTable();
        }
        else
        {
            // For real output the master student table is loaded and may then be trimmed to one
            // row per family and re-sorted before any PDF work starts.
            _dtStudents = GetMasterStudentTable();

            //***10/9/15 - If Print1, then we want only one row per family.
            if (_print1)
            {
                // Update the datatable to delete all but distinct FamRefNum.
                DataTable dt1 = Common_thread_safe.SelectDistinct(_dtStudents, new string[] { "FamRefNum" });

                // For each distinct family number, every matching row is found and all but the
                // first are marked deleted. For example, a family with three rows keeps its first
                // row and loses the other two.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    // The family number is converted to a long before it goes into the Select
                    // filter text, so the filter compares numbers rather than strings.
                    long lngFamily = Convert.ToInt64(dt1.Rows[i]["FamRefNum"]);

                    // Select skips rows that an earlier pass has already marked deleted, so each
                    // family is matched only against live rows.
                    DataRow[] foundRows = _dtStudents.Select("FamRefNum = " + lngFamily);

                    // A family with a single row needs no trimming and is left as it is.
                    if (foundRows.Length > 1)
                    {
                        int count = 0;

                        // Save the first one and delete all others.
                        foreach (DataRow drow in foundRows)
                        {
                            // The first row found (count 0) is kept and every later row is marked
                            // for deletion.
                            if (count > 0) drow.Delete();

                            count++;
                        }
                    }
                }

                // Deleted rows stay in Rows, flagged as deleted, until AcceptChanges removes them.
                // Later loops read columns on every row, and that read would throw on a deleted
                // row.
                _dtStudents.AcceptChanges();
            }

            //***02/25/16 - Adding sort by primary contact.
            if (_sort_by_primary_contact)
            {
                // A DataView sorts the rows by primary contact last and first name. ToTable then
                // copies them into a new table in that order, which replaces the old one.
                DataView dataView = new DataView(_dtStudents);
                dataView.Sort = "ContactLastName, ContactFirstName";
                _dtStudents = dataView.ToTable();
            }
        }

        // Contacts are loaded only after the student table has its final set of rows and its final
        // order.
        _dsContacts = FillContactsDataSet();

        // The remaining controls are fetched now; the upload and email fields are only read when
        // contacts are emailed.
        DropDownList ddl_building = (DropDownList)cph.FindControl("ddl_buildings");
        ListBox lbox = (ListBox)cph.FindControl("lbox_DesignForms");
        CheckBox cb_email = (CheckBox)cph.FindControl("cb_email");
        TextBox txtEmail = (TextBox)cph.FindControl("txt_reply_to");
        TextBox txtEmailCC = (TextBox)cph.FindControl("txt_cc");
        TextBox txtEmailBcc = (TextBox)cph.FindControl("txt_bcc");
        FileUpload fu1 = (FileUpload)cph.FindControl("FileUpload1");
        FileUpload fu2 = (FileUpload)cph.FindControl("FileUpload2");

        Boolean _email_students;
        Boolean _email_contacts;
        string _SendFromEmailAddress;
        string _ReplyToEmailAddress;
        string _ReplyCC;
        string _ReplyBcc;

        // cb_email turns on mailing to contacts. Mailing to students is honoured only inside that
        // same branch.
        _email_contacts = cb_email.Checked;
        _SendFromEmailAddress = txtEmail.Text;
        _email_students = ((CheckBox)cph.FindControl("cb_email_student")).Checked;

        // The chosen template name is taken from the list box and passed through StringCleaner
        // before it is used as the query parameter.
        string _selected_template = lbox.SelectedValue;

        _selected_template = Common_thread_safe.StringCleaner(_selected_template);

        string strTableName = "Templates_StudentInfoForms";

        DataTable dtReader = new DataTable();
        // The table name is fixed, while the template name goes in as the @Name parameter. The
        // connection and command are disposed when the using blocks end.
        using (MySql.Data.MySqlClient.MySqlConnection templateConn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString()))
        using (MySql.Data.MySqlClient.MySqlCommand templateCmd = new MySql.Data.MySqlClient.MySqlCommand("SELECT Content FROM " + strTableName + " WHERE Name = @Name;", templateConn))
        {
            // The template is matched by exact Name; if no row matches, dtReader stays empty and
            // the read below fails.
            templateCmd.Parameters.AddWithValue("@Name", _selected_template);
            using (MySql.Data.MySqlClient.MySqlDataAdapter templateAdapter = new MySql.Data.MySqlClient.MySqlDataAdapter(templateCmd))
            {
                // The adapter opens and closes the connection itself while it fills the table.
                templateAdapter.Fill(dtReader);
            }
        }
        string _content = "";

        try
        {
            // Download Byte Array
            var Content = (byte[])dtReader.Rows[0]["content"];
            // The stored bytes are taken as ISO-8859-1 and re-encoded to UTF-8 before decoding, so
            // each stored byte becomes one Latin-1 character. The column lookup ignores case, so
            // "content" finds the Content column.
            Content = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, Content);
            // The decoded text must be well-formed XML, because LoadXml below parses it directly.
            _content = Encoding.UTF8.GetString(Content);
        }
        catch (Exception ex)
        {
            // An empty result (no row 0) or a non-byte column ends up here. The user sees an alert
            // with the exception message and the method returns before any PDF or temp file is
            // created.
            ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            return;
        }

        // The template XML holds form items, mailing labels, page orientation and form size as
        // separate element types.
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(_content);

        // GetElementsByTagName searches the whole document, so these elements are found at any
        // depth.
        XmlNodeList xmlNodes_FormItem = doc.GetElementsByTagName("FormItem"); //get the element node
        XmlNodeList xmlnodes_MLabel = doc.GetElementsByTagName("MailingLabel");
        XmlNodeList xmlnodes_Orientation = doc.GetElementsByTagName("PageOrientation");
        XmlNodeList xmlnodes_FormSize = doc.GetElementsByTagName("FormSize");


        // Each FormItem is dispatched once, by its type attribute. XML allows only one attribute
        // of each name, and an item with no type attribute is skipped.
        foreach (XmlNode curNode in xmlNodes_FormItem)
        {
            XmlAttributeCollection attributes = curNode.Attributes;
            if (attributes.Count > 0)
            {
                foreach (XmlAttribute cnode in attributes)
                {
                    // Only the type attribute matters; any other attributes on the node are
                    // ignored by this loop.
                    if (cnode.Name == "type")
                    {
                        switch (cnode.Value)
                        {
                            // Plain text, image and student photo items all go through
                            // ProcessText; the drawing code later tells images apart by their
                            // Type.
                            case "Text":
                                ProcessText(curNode);
                                break;
                            case "Line":
                                ProcessLine(curNode);
                                break;
                            case "Rectangle":
                                ProcessRectangle(curNode);
                                break;
                            case "Contact":
                                ProcessContactInfo(curNode);
                                break;
                            case "<<Image>>":
                                ProcessText(curNode);
                                break;
                            case "<<Student Photo>>":
                                ProcessText(curNode);
                                break;
                            // The three period-attendance types also raise flags, which decide
                            // below whether the student table has to be restructured.
                            case "<<Per Attend - Absences>>":
                                ProcessAbsences(curNode);
                                _isAbsence = true;
                                break;
                            case "<<Per Attend - Tardies>>":
                                ProcessTardies(curNode);
                                _isTardy = true;
                                break;
                            case "<<Per Attend - Abs/Tdy>>":
                                ProcessAbsTardies(curNode);
                                _isAbsTardy = true;
                                break;
                            // Any type not listed here is treated as a student information field.
                            default:
                                ProcessStuInfoNodes(curNode);
                                break;
                        }
                    }
                }
            }
        }

        if (!IsEmptyForm)
        {
            // Restructuring runs only for real student data and only when at least one attendance
            // item was seen in the template.
            if (_isAbsence || _isTardy || _isAbsTardy)
            {
                // We need to restructure the data so that it has a single row for every student/date of absence. 
                // Not really an optimal solution but there is no other good way to do it that we've found.
                ReProcessStudentDataTable();
            }
        }

        // Loop through the xmlnodes for the mailing labels.
        if (!IsEmptyForm)
        {
            // Mailing labels are processed only when there is student data to place on them.
            foreach (XmlNode curNode in xmlnodes_MLabel)
            {
                ProcessMailingLabel(curNode);
            }
        }

        // Orientation defaults to Portrait. If the template holds several PageOrientation elements
        // the last one wins, and an empty value resets to the default.
        string _lblOrientation = "Portrait";

        foreach (XmlNode curNode in xmlnodes_Orientation)
        {
            // Any value other than "Landscape" leaves the page upright when the documents are set
            // up below.
            _lblOrientation = curNode.InnerText == "" ? "Portrait" : curNode.InnerText;
        }

        //**09/09/15 - Legal or letter sized forms.
        string _lblFormSize = "Letter";

        // Form size follows the same rule: the last FormSize element wins, an empty value means
        // Letter, and only "Legal" selects the longer page.
        foreach (XmlNode curNode in xmlnodes_FormSize)
        {
            _lblFormSize = curNode.InnerText == "" ? "Letter" : curNode.InnerText;
        }

        // This single file name is used for every emailed attachment and for the downloaded PDF.
        string _PDFfileName = "Student_Information_Form.pdf";

        // doc1 serves the blank-form output and doc2 the batch and mail-log output; both get the
        // same size and orientation.
        Document doc1;
        Document doc2;

        if (_lblFormSize == "Legal")
        {
            doc1 = new Document(PageSize.LEGAL);
            doc2 = new Document(PageSize.LEGAL);
        }
        else
        {
            doc1 = new Document(PageSize.LETTER);
            doc2 = new Document(PageSize.LETTER);
        }

        // GetTempFileName creates an empty file on disk right away. The download paths and the
        // final fallback delete it.
        string tempFilename = System.IO.Path.GetTempFileName();

        // Landscape is produced by rotating the chosen page size, which swaps its width and
        // height.
        if (_lblOrientation == "Landscape")
        {
            if (_lblFormSize == "Legal")
            {
                doc1.SetPageSize(PageSize.LEGAL.Rotate());
                doc2.SetPageSize(PageSize.LEGAL.Rotate());
            }
            else
            {
                doc1.SetPageSize(PageSize.LETTER.Rotate());
                doc2.SetPageSize(PageSize.LETTER.Rotate());
            }
        }

        // Header/Footer stuff
        string _lic = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // Header pieces come from the current building's license details; city and state are
        // separated by one space and state and zip by two.
        string _lic_town_state_zip = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // The school year is shown as a range: a session value of N gives "N-(N+1)".
        string _year = (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"])).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        // The date is built from month, day and year with no zero padding, so single-digit months
        // and days show one digit.
        string _date = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

        // All address fields are cleared here. Only the contact-mail branch fills them again, so
        // values read earlier never reach a message unless that branch runs.
        _SendFromEmailAddress = "";
        _ReplyToEmailAddress = "";
        _ReplyCC = "";
        _ReplyBcc = "";

        // Process all student info to final datatable.
        if (_dtStudents.Rows.Count > 0 || IsEmptyForm)
        {
            // From here the path splits: real data means email, log and batch PDF, while a blank
            // form means layout drawn straight onto doc1.
            if (!IsEmptyForm)
            {
                // Send email to contacts.
                int intSentEmailCounter = 0;
                // These counters feed the totals printed at the top of each mail-log section.
                int intSentEmailCounterStudent = 0;
                string _fileName = "";
                string _fileName2 = "";

                // Can only upload a total of 20MB
                float allowedTotalAttachmentSize = 20000000;
                // The limit is in bytes. For example, uploads of 12,000,000 and 9,000,000 bytes
                // total 21,000,000, which is over 20,000,000, so nothing is sent.
                float totalAttachmentSize = 0;

                // Contact mail, student mail and the mail log all depend on this flag.
                if (_email_contacts == true)
                {
                    _ReplyToEmailAddress = txtEmail.Text;
                    _ReplyCC = txtEmailCC.Text;
                    _ReplyBcc = txtEmailBcc.Text;

                    // 10/26/15 CC- Get the signatures of the sender for the footer of the email.
                    int loggedInUserNumber = CurrentUserSettings.GetCurrentUserSettings().UserID;
                    // The connection is handed to the signature lookup, which supplies the
                    // sender's signature used in each message body.
                    MySql.Data.MySqlClient.MySqlConnection Conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                    string _footer_signature = Common_thread_safe.GetEmailSignatureOffice(loggedInUserNumber, Conn);
                    // For Students and Families (Office).
                    string _FooterHtml = "Please see attached. <br><br>" + _footer_signature;

                    bool _isHtml = true;

                    // The sender comes from the first row of the admin settings; if that address
                    // is not valid, the reply-to address typed on the page is used instead.
                    _SendFromEmailAddress = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

                    if (!Common_thread_safe.IsValidEmailAddress(_SendFromEmailAddress))
                    {
                        _SendFromEmailAddress = _ReplyToEmailAddress;
                    }

                    // Check total size of attachments. If 2 attachments and they are too large, show an alert.
                    if (fu1.HasFile) totalAttachmentSize += fu1.PostedFile.ContentLength;
                    // The sizes of both uploads are added together, and the total is checked once
                    // before any message is built.
                    if (fu2.HasFile) totalAttachmentSize += fu2.PostedFile.ContentLength;

                    // When the limit is exceeded the method returns after the alert, so no email,
                    // log or download is produced.
                    if (totalAttachmentSize > allowedTotalAttachmentSize)
                    {
                        ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "Attachment(s) Too Large", "<script language='javascript'>alert('The attachment(s) total size limit is 20MB.');</script>", false);
                        return;
                    }

                    // One message goes out per student row. With the one-per-family option, that
                    // means one per family.
                    foreach (DataRow curRow in _dtStudents.Rows)
                    {
                        // Create PDF document that contains this student's info form.
                        Document doc2_contacts;

                        // Each message gets its own Document with the same size and orientation as
                        // the batch output, because one document can be closed only once.
                        if (_lblFormSize == "Legal")
                        {
                            doc2_contacts = new Document(PageSize.LEGAL);
                        }
                        else
                        {
                            doc2_contacts = new Document(PageSize.LETTER);
                        }

                        if (_lblOrientation == "Landscape")
                        {
                            if (_lblFormSize == "Legal")
                            {
                                doc2_contacts.SetPageSize(PageSize.LEGAL.Rotate());
                            }
                            else
                            {
                                doc2_contacts.SetPageSize(PageSize.LETTER.Rotate());
                            }
                        }

                        // The PDF is written to a memory stream so it can be attached without
                        // touching the disk.
                        MemoryStream msReport = new MemoryStream();
                        PdfWriter wrtReport = PdfWriter.GetInstance(doc2_contacts, msReport);

                        // CreatePDF receives only the document and writer, so this row's keys are
                        // placed in the shared fields just before the call.
                        _stuRefNum = curRow["StuRefNum"].ToString();
                        _famRefNum = curRow["FamRefNum"].ToString();
                        _dbBuildingNumber = curRow["DbBuildingNumber"].ToString();
                        string _last_name = curRow["FspaceLName"].ToString();

                        // The document must be opened after the writer is bound and before
                        // CreatePDF adds content.
                        doc2_contacts.Open();

                        doc2_contacts = CreatePDF(doc2_contacts, wrtReport);
                        // CloseStream must be false before Close. Otherwise closing the document
                        // would also close msReport, and the attachment could no longer read it.
                        wrtReport.CloseStream = false;

                        doc2_contacts.Close();
                        // The stream is rewound so the attachment reads the PDF from its first
                        // byte.
                        msReport.Position = 0;

                        string strError = "";

                        // Up to eight contact addresses are read for the row; empty or invalid
                        // ones are filtered out below.
                        string _email_address1 = curRow["ContactEmail1"].ToString();
                        string _email_address2 = curRow["ContactEmail2"].ToString();
                        string _email_address3 = curRow["ContactEmail3"].ToString();
                        string _email_address4 = curRow["ContactEmail4"].ToString();
                        string _email_address5 = curRow["ContactEmail5"].ToString();
                        string _email_address6 = curRow["ContactEmail6"].ToString();
                        string _email_address7 = curRow["ContactEmail7"].ToString();
                        string _email_address8 = curRow["ContactEmail8"].ToString();
                        // The subject carries the student's last name so that recipients of
                        // several forms can tell them apart.
                        string _email_subject = "Student Info Form - " + _last_name;

                        MailMessage msgMail = new MailMessage();
                        // The display name depends on the row's building number, which must
                        // convert to a 16-bit integer.
                        msgMail.From = new MailAddress(_SendFromEmailAddress, Common.GetSenderDisplayName(Convert.ToInt16(_dbBuildingNumber)));
                        // Replies go to the address typed on the page, even when the sender
                        // address came from the admin settings.
                        msgMail.ReplyToList.Add(_ReplyToEmailAddress);
                        msgMail.Subject = _email_subject;
                        msgMail.Body = _FooterHtml;
                        msgMail.IsBodyHtml = _isHtml;
                        msgMail.Priority = MailPriority.Normal;

                        // Both uploads are attached to every message, each under its original file
                        // name without any client path.
                        if (fu1.HasFile)
                        {
                            _fileName = System.IO.Path.GetFileName(fu1.PostedFile.FileName);
                            Attachment atch = new Attachment(fu1.FileContent, _fileName);
                            msgMail.Attachments.Add(atch);
                            // The same upload stream backs the attachment in every message.
                            // Rewinding it here lets the next read start at the file's beginning.
                            fu1.FileContent.Position = 0;
                        }

                        if (fu2.HasFile)
                        {
                            _fileName2 = System.IO.Path.GetFileName(fu2.PostedFile.FileName);
                            Attachment atch2 = new Attachment(fu2.FileContent, _fileName2);
                            msgMail.Attachments.Add(atch2);
                            fu2.FileContent.Position = 0;
                        }

                        Attachment at;

                        // The generated form is attached last, after any uploaded files.
                        at = new Attachment(msReport, _PDFfileName, "application/pdf");
                        msgMail.Attachments.Add(at);

                        // The message is sent only if at least one of the eight contact addresses
                        // is valid. Otherwise the row records a reason and stays unsent.
                        if (Common_thread_safe.IsValidEmailAddress(_email_address1) || Common_thread_safe.IsValidEmailAddress(_email_address2) || Common_thread_safe.IsValidEmailAddress(_email_address3) || Common_thread_safe.IsValidEmailAddress(_email_address4) || Common_thread_safe.IsValidEmailAddress(_email_address5) || Common_thread_safe.IsValidEmailAddress(_email_address6) || Common_thread_safe.IsValidEmailAddress(_email_address7) || Common_thread_safe.IsValidEmailAddress(_email_address8))
                        {
                            // The CC and BCC boxes accept comma-separated lists; each piece is
                            // checked after trimming and invalid pieces are dropped.
                            if (_ReplyCC != "")
                            {
                                foreach (string email in _ReplyCC.Split(','))
                                {
                                    string LastName = email.ToString();
                                    if (Common_thread_safe.IsValidEmailAddress(LastName.Trim()))
                                    {
                                        msgMail.CC.Add(LastName);
                                    }
                                }
                            }

                            if (_ReplyBcc != "")
                            {
                                foreach (string email in _ReplyBcc.Split(','))
                                {
                                    string LastName = email.ToString();
                                    if (Common_thread_safe.IsValidEmailAddress(LastName.Trim()))
                                    {
                                        msgMail.Bcc.Add(LastName);
                                    }
                                }
                            }

                            // Each valid contact address becomes a separate To recipient of the
                            // same message.
                            if (Common_thread_safe.IsValidEmailAddress(_email_address1))
                            {
                                msgMail.To.Add(_email_address1);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(_email_address2))
                            {
                                msgMail.To.Add(_email_address2);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(_email_address3))
                            {
                                msgMail.To.Add(_email_address3);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(_email_address4))
                            {
                                msgMail.To.Add(_email_address4);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(_email_address5))
                            {
                                msgMail.To.Add(_email_address5);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(_email_address6))
                            {
                                msgMail.To.Add(_email_address6);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(_email_address7))
                            {
                                msgMail.To.Add(_email_address7);
                            }

                            if (Common_thread_safe.IsValidEmailAddress(_email_address8))
                            {
                                msgMail.To.Add(_email_address8);
                            }

                            // A successful send sets ContactEmailSent, which keeps the row out of
                            // the printed batch and puts it into the contact log. A failure stores
                            // the returned error in ContactReason.
                            if (Common.SendEmail(msgMail, ref strError))
                            {
                                curRow["ContactEmailSent"] = 1;
                                intSentEmailCounter++;
                            }
                            else { curRow["ContactReason"] = strError; }
                        }
                        else
                        {
                            // No valid contact address means no send; the reason is recorded and
                            // the row still prints in the batch PDF.
                            curRow["ContactReason"] = "(Invalid Contact email address)";
                        }


                    } // curRow

                    // Email to Students
                    if (_email_students == true)
                    {
                        // If there is sorting by primary contact, resort by last name.
                        if (_sort_by_primary_contact)
                        {
                            // When the rows are in contact order, sorting by student name brings
                            // rows with the same name together, which the previous-row check below
                            // depends on.
                            DataView dataView = new DataView(_dtStudents);
                            dataView.Sort = "LName, FName";
                            _dtStudents = dataView.ToTable();
                        }

                        // The holder starts at "0", so the first row is always compared against
                        // that value and processed.
                        String stuRefNumHolder = "0";
                        // Each pass builds a student document and writer, but the PDF is only
                        // produced when the row's student differs from the previous row's student.
                        foreach (DataRow curRow in _dtStudents.Rows)
                        {
                            // Create PDF document that contains this student's info form.
                            Document doc2_students;

                            if (_lblFormSize == "Legal")
                            {
                                doc2_students = new Document(PageSize.LEGAL);
                            }
                            else
                            {
                                doc2_students = new Document(PageSize.LETTER);
                            }

                            if (_lblOrientation == "Landscape")
                            {
                                if (_lblFormSize == "Legal")
                                {
                                    doc2_students.SetPageSize(PageSize.LEGAL.Rotate());
                                }
                                else
                                {
                                    doc2_students.SetPageSize(PageSize.LETTER.Rotate());
                                }
                            }

                            MemoryStream msReport = new MemoryStream();
                            PdfWriter wrtReport = PdfWriter.GetInstance(doc2_students, msReport);

                            // StuRefNum is read for every row, including skipped ones, so the
                            // holder at the end of the loop always holds the current row's
                            // student.
                            _stuRefNum = curRow["StuRefNum"].ToString();

                            // There are multiple contacts for 1 student and a separate info sheet for each student will be sent out. This avoids sending out multiple copies
                            // of each student info sheet for each contact.
                            if (_stuRefNum != stuRefNumHolder)
                            {
                                // These fields are only refreshed for rows that are actually
                                // mailed, right before CreatePDF runs.
                                _famRefNum = curRow["FamRefNum"].ToString();
                                _dbBuildingNumber = curRow["DbBuildingNumber"].ToString();
                                string _last_name = curRow["FspaceLName"].ToString();

                                doc2_students.Open();

                                // Same sequence as the contact mail: open, fill, keep the stream
                                // open, close, then rewind.
                                doc2_students = CreatePDF(doc2_students, wrtReport);
                                wrtReport.CloseStream = false;

                                doc2_students.Close();
                                msReport.Position = 0;

                                string strError = "";

                                // Students have only two address columns; at least one must be
                                // valid for a send to happen.
                                string _email_address1 = curRow["StudentEmail1"].ToString();
                                string _email_address2 = curRow["StudentEmail2"].ToString();
                                string _email_subject = "Student Info Form - " + _last_name;

                                MailMessage msgMail = new MailMessage();
                                msgMail.From = new MailAddress(_SendFromEmailAddress, Common.GetSenderDisplayName(Convert.ToInt16(_dbBuildingNumber)));
                                msgMail.ReplyToList.Add(_ReplyToEmailAddress);
                                msgMail.Subject = _email_subject;
                                msgMail.Body = _FooterHtml;
                                msgMail.IsBodyHtml = _isHtml;
                                msgMail.Priority = MailPriority.Normal;

                                if (fu1.HasFile)
                                {
                                    _fileName = System.IO.Path.GetFileName(fu1.PostedFile.FileName);
                                    Attachment atch = new Attachment(fu1.FileContent, _fileName);
                                    msgMail.Attachments.Add(atch);
                                    fu1.FileContent.Position = 0;
                                }

                                if (fu2.HasFile)
                                {
                                    _fileName2 = System.IO.Path.GetFileName(fu2.PostedFile.FileName);
                                    Attachment atch2 = new Attachment(fu2.FileContent, _fileName2);
                                    msgMail.Attachments.Add(atch2);
                                    fu2.FileContent.Position = 0;
                                }

                                Attachment at;

                                at = new Attachment(msReport, _PDFfileName, "application/pdf");
                                msgMail.Attachments.Add(at);

                                if (Common_thread_safe.IsValidEmailAddress(_email_address1) || Common_thread_safe.IsValidEmailAddress(_email_address2))
                                {
                                    if (Common_thread_safe.IsValidEmailAddress(_email_address1))
                                    {
                                        msgMail.To.Add(_email_address1);
                                    }

                                    if (Common_thread_safe.IsValidEmailAddress(_email_address2))
                                    {
                                        msgMail.To.Add(_email_address2);
                                    }

                                    // A successful send sets StudentEmailSent, which the student
                                    // log reads; a failure or a missing address records
                                    // StudentReason instead.
                                    if (Common.SendEmail(msgMail, ref strError))
                                    {
                                        curRow["StudentEmailSent"] = 1;
                                        intSentEmailCounterStudent++;
                                    }
                                    else { curRow["StudentReason"] = strError; }
                                }
                                else
                                {
                                    curRow["StudentReason"] = "(Invalid Student email address)";
                                }

                            } // if stuRefNum

                            // Set up a variable for comparison at the next loop of the curRow.
                            stuRefNumHolder = _stuRefNum;

                        } // curRow

                        // If there is sorting by primary contact, resort by primary contact name.
                        if (_sort_by_primary_contact)
                        {
                            // The contact order is restored so that the mail log and the batch PDF
                            // follow the order the user asked for.
                            DataView dataView = new DataView(_dtStudents);
                            dataView.Sort = "ContactLastName, ContactFirstName";
                            _dtStudents = dataView.ToTable();
                        }

                    } // 10/9/15 End of mailing to students.
                }

                // Create font to be used for the footer and mail request reports.
                Font fontSmall = GetCurrentFont("Arial", 8, false, false, false);
                // The descent is measured for the lowercase alphabet at 8 points with the footer
                // font.
                float fontSmallHt = fontSmall.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);

                // PDF document
                LineSeparator horizontalLine = new LineSeparator();
                // The separator is drawn 6 points below the baseline of the paragraph it is added
                // to.
                horizontalLine.Offset = -6;

                // doc2 is bound to the temp file here; the log pages and the unsent forms all go
                // into this one PDF.
                FileStream fs = new FileStream(tempFilename, FileMode.Create);
                PdfWriter wr = PdfWriter.GetInstance(doc2, fs);

                // 10/26/15 CC -- Create a mail log and add it to the end of the PDF.
                if (_email_contacts == true)
                {
                    // The log pages come before any printed forms in the download.
                    doc2.Open();

                    // If we are mailing the students, add their info to the mail log.
                    if (_email_students == true)
                    {
                        // The student log section is written only when students were also emailed,
                        // and it comes before the contact section.
                        Paragraph buildLabel = new Paragraph();

                        // The header line puts license name, town, year, date and a section title
                        // on one line, separated by runs of spaces.
                        buildLabel = new Paragraph(_lic + "          " + _lic_town_state_zip + "          " + _year + "          " + _date + "          Student Info Forms (Emailed to students)", fontSmall);

                        buildLabel.Alignment = Element.ALIGN_LEFT;

                        doc2.Add(new Paragraph(buildLabel));

                        Paragraph petitionResult = new Paragraph();

                        // The heading states how many student messages were actually sent, not how
                        // many were attempted.
                        petitionResult = new Paragraph("Emailed " + intSentEmailCounterStudent.ToString() + " student info forms to students.", fontSmall);

                        petitionResult.Alignment = Element.ALIGN_LEFT;
                        // The rule is added inside the result paragraph so it sits right under the
                        // count line.
                        petitionResult.Add(horizontalLine);

                        doc2.Add(new Paragraph(petitionResult));
                        doc2.Add(new Paragraph("\n"));

                        // Twenty columns with two cells of span 10 each make every row two equal
                        // halves: name and addresses.
                        PdfPTable t = new PdfPTable(20);
                        t.HorizontalAlignment = Element.ALIGN_LEFT;

                        // Header cells are borderless, like the data cells, so the log reads as
                        // plain text columns.
                        PdfPCell titleCell = new PdfPCell(new Phrase("Student Name", fontSmall));
                        titleCell.Colspan = 10;
                        titleCell.Border = Rectangle.NO_BORDER;
                        t.AddCell(titleCell);

                        PdfPCell reasonCell = new PdfPCell(new Phrase("Email Address", fontSmall));
                        reasonCell.Colspan = 10;
                        reasonCell.Border = Rectangle.NO_BORDER;
                        t.AddCell(reasonCell);

                        // Only rows flagged StudentEmailSent are listed; rows skipped as
                        // duplicates or unsent have no entry.
                        foreach (DataRow curRow in _dtStudents.Rows)
                        {
                            // The sent column must hold a value that Convert.ToBoolean accepts for
                            // every row.
                            if (Convert.ToBoolean(curRow["StudentEmailSent"]) == true)
                            {
                                string emailStudents = "";

                                if (Common_thread_safe.IsValidEmailAddress(curRow["StudentEmail1"].ToString()))
                                {
                                    emailStudents = emailStudents + curRow["StudentEmail1"].ToString() + ";";
                                }

                                if (Common_thread_safe.IsValidEmailAddress(curRow["StudentEmail2"].ToString()))
                                {
                                    emailStudents = emailStudents + curRow["StudentEmail2"].ToString() + ";";
                                }

                                // A flagged row was sent only because it had at least one valid
                                // address, so the string is never empty here. Addresses A and B
                                // give "A;B;", which becomes "A;B".
                                emailStudents = emailStudents.Remove(emailStudents.Length - 1, 1);

                                PdfPCell lname = new PdfPCell(new Phrase(curRow["FspaceLName"].ToString(), fontSmall));
                                lname.Colspan = 10;
                                lname.Border = Rectangle.NO_BORDER;
                                t.AddCell(lname);

                                PdfPCell emailAD = new PdfPCell(new Phrase(emailStudents, fontSmall));
                                emailAD.Colspan = 10;
                                emailAD.Border = Rectangle.NO_BORDER;
                                t.AddCell(emailAD);
                            }
                        }

                        doc2.Add(t);
                        // The contact log section starts on a new page after the student list.
                        doc2.NewPage();
                    }

                    {
                        Paragraph buildLabel = new Paragraph();

                        // The contact section is written whenever contacts were emailed, whether
                        // or not students were.
                        buildLabel = new Paragraph(_lic + "          " + _lic_town_state_zip + "          " + _year + "          " + _date + "          Student Info Forms (Emailed to contacts)", fontSmall);

                        buildLabel.Alignment = Element.ALIGN_LEFT;

                        doc2.Add(new Paragraph(buildLabel));

                        Paragraph petitionResult = new Paragraph();

                        petitionResult = new Paragraph("Emailed " + intSentEmailCounter.ToString() + " student info forms to contacts.", fontSmall);

                        petitionResult.Alignment = Element.ALIGN_LEFT;
                        petitionResult.Add(horizontalLine);

                        doc2.Add(new Paragraph(petitionResult));
                        doc2.Add(new Paragraph("\n"));

                        // Thirty columns in three spans of 10 give student name, contact name and
                        // addresses in equal thirds.
                        PdfPTable t = new PdfPTable(30);
                        t.HorizontalAlignment = Element.ALIGN_LEFT;

                        PdfPCell titleCell = new PdfPCell(new Phrase("Student Name", fontSmall));
                        titleCell.Colspan = 10;
                        titleCell.Border = Rectangle.NO_BORDER;
                        t.AddCell(titleCell);

                        PdfPCell titleCell2 = new PdfPCell(new Phrase("Contact Name", fontSmall));
                        titleCell2.Colspan = 10;
                        titleCell2.Border = Rectangle.NO_BORDER;
                        t.AddCell(titleCell2);

                        PdfPCell reasonCell = new PdfPCell(new Phrase("Email Address", fontSmall));
                        reasonCell.Colspan = 10;
                        reasonCell.Border = Rectangle.NO_BORDER;
                        t.AddCell(reasonCell);

                        // Only rows whose contact message was sent are listed, so the log matches
                        // the count in its heading.
                        foreach (DataRow curRow in _dtStudents.Rows)
                        {
                            // Rows without a recorded send are left out here and are printed in
                            // the batch below instead.
                            if (Convert.ToBoolean(curRow["ContactEmailSent"]) == true)
                            {
                                string emailContacts = "";

                                if (Common_thread_safe.IsValidEmailAddress(curRow["ContactEmail1"].ToString()))
                                {
                                    emailContacts = emailContacts + curRow["ContactEmail1"].ToString() + ";";
                                }

                                if (Common_thread_safe.IsValidEmailAddress(curRow["ContactEmail2"].ToString()))
                                {
                                    emailContacts = emailContacts + curRow["ContactEmail2"].ToString() + ";";
                                }

                                if (Common_thread_safe.IsValidEmailAddress(curRow["ContactEmail3"].ToString()))
                                {
                                    emailContacts = emailContacts + curRow["ContactEmail3"].ToString() + ";";
                                }

                                if (Common_thread_safe.IsValidEmailAddress(curRow["ContactEmail4"].ToString()))
                                {
                                    emailContacts = emailContacts + curRow["ContactEmail4"].ToString() + ";";
                                }

                                if (Common_thread_safe.IsValidEmailAddress(curRow["ContactEmail5"].ToString()))
                                {
                                    emailContacts = emailContacts + curRow["ContactEmail5"].ToString() + ";";
                                }

                                if (Common_thread_safe.IsValidEmailAddress(curRow["ContactEmail6"].ToString()))
                                {
                                    emailContacts = emailContacts + curRow["ContactEmail6"].ToString() + ";";
                                }

                                if (Common_thread_safe.IsValidEmailAddress(curRow["ContactEmail7"].ToString()))
                                {
                                    emailContacts = emailContacts + curRow["ContactEmail7"].ToString() + ";";
                                }

                                if (Common_thread_safe.IsValidEmailAddress(curRow["ContactEmail8"].ToString()))
                                {
                                    emailContacts = emailContacts + curRow["ContactEmail8"].ToString() + ";";
                                }

                                // As with the student log, a sent row had at least one valid
                                // address, so removing the trailing ';' never works on an empty
                                // string.
                                emailContacts = emailContacts.Remove(emailContacts.Length - 1, 1);

                                // The log shows the LFName column for the student and ContactName
                                // for the contact, not the last-name column used in subjects.
                                string lname = curRow["LFName"].ToString();
                                string cname = curRow["ContactName"].ToString();

                                PdfPCell pLname = new PdfPCell(new Phrase(lname, fontSmall));
                                pLname.Colspan = 10;
                                pLname.Border = Rectangle.NO_BORDER;
                                t.AddCell(pLname);

                                PdfPCell cellCname = new PdfPCell(new Phrase(cname, fontSmall));
                                cellCname.Colspan = 10;
                                cellCname.Border = Rectangle.NO_BORDER;
                                t.AddCell(cellCname);

                                PdfPCell emailAD = new PdfPCell(new Phrase(emailContacts, fontSmall));
                                emailAD.Colspan = 10;
                                emailAD.Border = Rectangle.NO_BORDER;
                                t.AddCell(emailAD);
                            }
                        }

                        doc2.Add(t);
                        doc2.NewPage();
                    }
                }

                // Add PDF pages in the ms PDF report for the students that were not emailed batch pdf.
                foreach (DataRow curRow in _dtStudents.Rows)
                {
                    // Every row whose contact message was not sent gets printed, which means every
                    // row when contact email was off.
                    if (Convert.ToBoolean(curRow["ContactEmailSent"]) == false)
                    {
                        // The row's keys go into the shared fields before CreatePDF, just as in
                        // the mail loops.
                        _stuRefNum = curRow["StuRefNum"].ToString();
                        _famRefNum = curRow["FamRefNum"].ToString();
                        _dbBuildingNumber = curRow["DbBuildingNumber"].ToString();

                        // The document is opened before the first form is written; when the log
                        // ran, it was already opened above.
                        doc2.Open();
                        doc2 = CreatePDF(doc2, wr);

                        doc2.NewPage();
                    } // if sent equal to 0
                } // curRow

                // Closing the document finishes the PDF and closes the temp-file stream owned by
                // the writer.
                doc2.Close();

                // The temp file is reopened by path to stream it back to the browser.
                FileInfo file = new FileInfo(tempFilename);

                // Email log entry
                if (_email_contacts == true)
                {
                    // The email log entry is written only when contact mail ran.
                    WriteToEmailLogFile();
                }

                // The response is cleared, marked as a PDF download with the fixed file name, and
                // filled from the temp file.
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + _PDFfileName);
                HttpContext.Current.Response.ContentType = "application/pdf";
                HttpContext.Current.Response.WriteFile(file.FullName);
                HttpContext.Current.Response.Flush();
                // The temp file is deleted after Flush has sent its contents.
                file.Delete();
                // Response.End stops the request here, so the no-match alert below is reached only
                // when there were no rows to output.
                HttpContext.Current.Response.End();

            } //IsEmptyForm??
            else
            {
                // Blank form: the layout is drawn directly onto one page of doc1, using absolute
                // coordinates and no student data.
                System.IO.FileStream fs = new System.IO.FileStream(tempFilename, System.IO.FileMode.Create);
                PdfWriter wr = PdfWriter.GetInstance(doc1, fs);

                // doc1 is opened after its writer is bound, so the content byte and column drawing
                // below go into this file.
                doc1.Open();

                // The page size is used to flip the template's top-down coordinates into PDF
                // space, which counts up from the bottom. GetTop(y) returns the page top minus y.
                Rectangle page = doc1.PageSize;
                PdfContentByte cb = wr.DirectContent;
                iTextSharp.text.pdf.ColumnText ct;
                // Line spacing is 1.2 times the font size: a 10-point font gets 12 points between
                // lines.
                float multiLineFudgeFactor = (float)1.2;

                // The fonts folder is resolved relative to the current request and registered with
                // FontFactory, so fonts stored there can be found by name.
                FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));

                string textToDisplay;
                // Text and images are inset by 2 points from a box's left edge, and text also from
                // its right edge.
                int fudge_factor_left = 2;

                // Rectangles are stroked from their bottom-left corner. For a letter portrait page
                // (792 high), Top 100 and Height 50 give y = 792 − 150 = 642 and a height of 692 −
                // 642 = 50.
                if (arrRectangles.Count > 0)
                {
                    foreach (Rectangles curRect in arrRectangles)
                    {
                        // The width works out to curRect.Width, and x starts 1 point left of the
                        // stored Left.
                        cb.Rectangle((float)curRect.Left - 1, page.GetTop((float)(curRect.Top + curRect.Height)), (float)(curRect.Left + curRect.Width) - (float)(curRect.Left), page.GetTop((float)curRect.Top) - page.GetTop((float)(curRect.Top + curRect.Height)));
                        cb.Stroke();
                    }
                }

                if (arrLines.Count > 0)
                {
                    foreach (Lines curLine in arrLines)
                    {
                        // Lines are drawn as filled rectangles one point shorter than their stored
                        // height; a height of 2 gives a 1-point bar.
                        cb.Rectangle((float)curLine.Left, page.GetTop((float)(curLine.Top + curLine.Height)), (float)curLine.Width, (float)(curLine.Height - 1));
                        cb.FillStroke();
                    }
                }

                if (arrText.Count > 0)
                {
                    foreach (TextNodes curText in arrText)
                    {
                        string type = curText.Type.ToString();

                        // Image and photo items carry their kind in Type, and were read through
                        // ProcessText like plain text.
                        if (type.Equals("<<Image>>") || type.Equals("<<Student Photo>>"))
                        {
                            iTextSharp.text.Image curImage = LoadImage(curText);
                            // ScaleToFit keeps the aspect ratio, so the image fills the box on one
                            // side and may fall short on the other.
                            curImage.ScaleToFit((float)curText.Width, (float)curText.Height);
                            // An image is placed by its lower-left corner: the box's left edge
                            // plus the inset, and the PDF y of the box's bottom.
                            curImage.SetAbsolutePosition((float)curText.Left + fudge_factor_left, page.GetTop((float)(curText.Top + curText.Height)));
                            doc1.Add(curImage);
                        }
                        else
                        {
                            textToDisplay = curText.DisplayText;
                            // A fresh ColumnText is created for each item so no text is left over
                            // from the previous box.
                            ct = new ColumnText(cb);

                            Font fnt = GetCurrentFont(curText.FontFamily, curText.FontPtSize, curText.FontStyleBold, curText.FontStyleItalic, curText.FontStyleUnderline);
                            // The descent is measured for the lowercase alphabet at the item's own
                            // size.
                            float fontDescent = fnt.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)curText.FontPtSize);

                            // The column spans the item's box, less the 2-point inset on each
                            // side, and both vertical edges are shifted by the font descent.
                            // Leading and alignment come from the item.
                            ct.SetSimpleColumn(new Phrase(textToDisplay, fnt), (float)(curText.Left + fudge_factor_left),
                                page.GetTop((float)(curText.Top + curText.Height)) - fontDescent,
                                (float)(curText.Left + curText.Width) - fudge_factor_left, page.GetTop((float)curText.Top) - fontDescent,
                                (float)(multiLineFudgeFactor * System.Convert.ToDouble(curText.FontPtSize)), GetElementAlignment(curText.FontAlignment));
                            ct.Go();

                            // A frame is drawn only when the item's Frame value is exactly "Y";
                            // the frame uses the box itself, without the inset.
                            if (curText.Frame == "Y")
                            {
                                cb.Rectangle((float)curText.Left, page.GetTop((float)(curText.Top + curText.Height)), (float)(curText.Width), (float)curText.Height);
                                cb.Stroke();
                            }
                        }
                    }
                }

                if (arrStuInfo.Count > 0)
                {
                    foreach (StuInfoNodes curInfo in arrStuInfo)
                    {
                        // Field values come from GetDisplayText, based on the field's Type, rather
                        // than from stored text.
                        textToDisplay = GetDisplayText(curInfo.Type);
                        ct = new ColumnText(cb);
                        Font fnt = GetCurrentFont(curInfo.FontFamily, curInfo.FontPtSize, curInfo.FontStyleBold, curInfo.FontStyleItalic, curInfo.FontStyleUnderline);
                        float fontDescent = fnt.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)curInfo.FontPtSize);

                        // Information fields use the same 2-point inset written as a literal, with
                        // the same descent shift and leading rule as text items.
                        ct.SetSimpleColumn(new Phrase(textToDisplay, fnt), (float)(curInfo.Left + 2), page.GetTop((float)(curInfo.Top + curInfo.Height)) - fontDescent,
                            (float)(curInfo.Left + curInfo.Width) - 2, page.GetTop((float)curInfo.Top) - fontDescent,
                            (float)(multiLineFudgeFactor * System.Convert.ToDouble(curInfo.FontPtSize)), GetElementAlignment(curInfo.FontAlignment));

                        ct.Go();

                        if (curInfo.Frame == "Y")
                        {
                            cb.Rectangle((float)curInfo.Left, page.GetTop((float)(curInfo.Top + curInfo.Height)), (float)(curInfo.Width), (float)curInfo.Height);
                            cb.Stroke();
                        }
                    }
                }

                // Load contact data
                if (arrContacts.Count > 0)
                {
                    foreach (ContactTypes curContactType in arrContactTypes)
                    {
                        // Each contact type has a grid of slots, yNumAllowed rows by xNumAllowed
                        // columns, and at most that many of the student's contacts are requested.
                        ContactBox cBox = GetNumberAllowedContactsInBox(curContactType);
                        // A 2 by 3 grid asks for up to 6 contacts; if only 4 come back, the last
                        // two slots show the static layout alone.
                        ArrayList arrContactData = GetCurrentStudentContacts(curContactType, cBox.yNumAllowed * cBox.xNumAllowed);

                        // The slot index grows row by row, left to right, so slot = iy ×
                        // xNumAllowed + ix.
                        int contactLoopCountAllowed = 0;

                        for (int iy = 0; iy < cBox.yNumAllowed; iy++)
                        {
                            // Each grid row is moved down by the type's yOffset times its row
                            // number; columns move right by xOffset the same way.
                            double yOffset = cBox.yOffset * iy;

                            for (int ix = 0; ix < cBox.xNumAllowed; ix++)
                            {
                                // The static layout is drawn for every slot, whether or not a
                                // contact fills it.
                                double xOffset = cBox.xOffset * ix;

                                // Box comes first
                                foreach (ContactNodes curContact in arrContacts)
                                {
                                    // Only layout nodes whose group matches the current contact
                                    // type are drawn for this grid.
                                    if (curContact.GroupID == curContactType.GroupID)
                                    {
                                        switch (curContact.TypeDescription)
                                        {
                                            case "BOX":

                                                // The BOX frame uses the node's own coordinates and
                                                // is drawn only when Frame is "Y".
                                                if (curContact.Frame == "Y")
                                                {
                                                    cb.Rectangle((float)curContact.Left, page.GetTop((float)(curContact.Top + curContact.Height)), (float)(curContact.Left + curContact.Width) - (float)curContact.Left, page.GetTop((float)curContact.Top) - page.GetTop((float)(curContact.Top + curContact.Height)));
                                                    // The 0.5-point width is set before this stroke and
                                                    // stays in effect for the strokes drawn after it.
                                                    cb.SetLineWidth((float)0.5);
                                                    cb.Stroke();
                                                }
                                                break;
                                            case "TXT":
                                                textToDisplay = curContact.DisplayText;
                                                ct = new ColumnText(cb);
                                                Font fnt = GetCurrentFont(curContact.FontFamily, curContact.FontPtSize, curContact.FontStyleBold, curContact.FontStyleItalic, curContact.FontStyleUnderline);
                                                float fontDescent = fnt.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)curContact.FontPtSize);

                                                // Fixed text is shifted by the slot offsets and
                                                // inset 2 points on each side within the node's box.
                                                ct.SetSimpleColumn(new Phrase(textToDisplay, fnt), (float)(curContact.Left + xOffset) + 2, page.GetTop((float)(curContact.Top + curContact.Height + yOffset)) - fontDescent,
                                                    (float)(curContact.Left + curContact.Width + xOffset) - 2, page.GetTop((float)(curContact.Top + yOffset)) - fontDescent,
                                                    (float)(multiLineFudgeFactor * System.Convert.ToDouble(curContact.FontPtSize)), GetElementAlignment(curContact.FontAlignment));

                                                ct.Go();

                                                break;
                                            case "LINE":
                                                // LINE nodes become a horizontal stroke along the
                                                // node's top edge, as long as the node's width.
                                                cb.MoveTo((float)(curContact.Left + xOffset), page.GetTop((float)(curContact.Top + yOffset)));
                                                cb.LineTo((float)((curContact.Left + xOffset) + curContact.Width), page.GetTop((float)(curContact.Top + yOffset)));
                                                cb.Stroke();

                                                break;
                                        } // Type
                                    } // If GroupID
                                } // curContact

                                // Contact data is drawn only for slots that have a fetched
                                // contact, taken in slot order.
                                if (contactLoopCountAllowed < arrContactData.Count)
                                {
                                    StudentContactData stuCont = (StudentContactData)arrContactData[contactLoopCountAllowed];

                                    foreach (ContactNodes curContact in arrContacts)
                                    {
                                        if (curContact.GroupID == curContactType.GroupID)
                                        {
                                            // A data node draws when its Type matches the
                                            // contact's type; Type 0 matches any contact.
                                            if ((curContact.Type == stuCont.Type) || (curContact.Type == 0))
                                            {
                                                switch (curContact.TypeDescription)
                                                {
                                                    case "BOX":
                                                    case "TXT":
                                                    case "LINE":
                                                        break;
                                                    default:
                                                        // Nodes whose type is not BOX, TXT or LINE are data
                                                        // fields, and their text comes from the contact
                                                        // record.
                                                        textToDisplay = GetContactDisplayText(curContact.TypeDescription, stuCont);
                                                        ct = new ColumnText(cb);

                                                        Font fnt = GetCurrentFont(curContact.FontFamily, curContact.FontPtSize, curContact.FontStyleBold, curContact.FontStyleItalic, curContact.FontStyleUnderline);
                                                        float fontDescent = fnt.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)curContact.FontPtSize);

                                                        // Placement uses the same leading rule and the slot
                                                        // offsets; the drawing itself is left to
                                                        // DrawStuContactData.
                                                        DrawStuContactData(textToDisplay, ct, fnt, fontDescent, (float)(multiLineFudgeFactor * System.Convert.ToDouble(curContact.FontPtSize)), page, curContact, fudge_factor_left, xOffset, yOffset);

                                                        break;
                                                }
                                            }
                                        }
                                    } // curContact

                                } // end loop for allowed contacts

                                // The counter advances for every slot, filled or not, so the
                                // contacts keep their slot order.
                                contactLoopCountAllowed++;
                            } // inner loop for total across width
                        } // outer loop for total down height.
                    } // curContactType
                }
                // Closing doc1 finishes the PDF and closes the temp-file stream owned by its
                // writer.
                doc1.Close();

                FileInfo file = new FileInfo(tempFilename);

                // The email log is written here only if contact email was chosen, even though a
                // blank form sends no mail.
                if (_email_contacts == true)
                {
                    WriteToEmailLogFile();
                }

                // Same download sequence as the batch path: stream the temp file, delete it, end
                // the response.
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + _PDFfileName);
                HttpContext.Current.Response.ContentType = "application/pdf";
                HttpContext.Current.Response.WriteFile(file.FullName);
                HttpContext.Current.Response.Flush();
                file.Delete();
                HttpContext.Current.Response.End();
            }
        }

        // Reached only when real data was requested and the student table had no rows; the user
        // gets an alert instead of a file.
        ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);
        // The empty temp file created earlier is removed, since no PDF was written to it.
        FileInfo file2 = new FileInfo(tempFilename);
        file2.Delete();
    }
}
