/*
 * Builds the period attendance form letter PDF for one saved form configuration, and emails it per
 * student, prints it or outputs a blank layout. Do_print_report_period_form_letter reads the
 * option controls and finds the form's violation, consequence and template name. It then loads
 * student rows, optionally keeps one per family and sorts them by contact. It parses the template
 * XML into line, rectangle, text and attendance-block lists held in instance fields. Those fields,
 * plus _stuRefNum, _famRefNum and _dbBuildingNumber (reset for each row), are set before each
 * CreatePDF call. Emailed rows are listed on a summary page, and the other rows are printed into
 * one temporary file that is sent to the browser and then deleted.
 */
using System;
using System.Net.Mail;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using GalmeNia;
using TelmeLio;
using VelleLor;
using MySql.Data.MySqlClient;
using BririVio;

using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;


public partial class report_period_form_letter_output : System.Web.UI.Page
{
    /// <summary>
    /// _stuRefNum, _famRefNum and _dbBuildingNumber are overwritten from each student row just
    /// before CreatePDF builds that row's letter, so they always describe the letter being
    /// produced.
    /// </summary>
    string _stuRefNum;
    string _famRefNum;
    string _dbBuildingNumber;
    /// <summary>
    /// _Violation and _Consequence are taken from the first row of the form configuration lookup.
    /// </summary>
    string _Violation;
    string _Consequence;
    /// <summary>
    /// These three flags mirror the ckbSort, ckbPrint and ckbPrintRec check boxes; _print1 keeps
    /// only the first student row for each FamRefNum.
    /// </summary>
    bool _sort_by_primary_contact;
    bool _print1;
    bool _print2;
    /// <summary>
    /// Set while walking the template when an absences, tardies or absences/tardies block is met;
    /// if any is true, ReProcessStudentDataTable runs before letters are built.
    /// </summary>
    bool _isAbsence = false;
    bool _isTardy = false;
    bool _isAbsTardy = false;
    /// <summary>
    /// Copied from the ckbPeriodZero check box at the start of each run.
    /// </summary>
    bool _include_period_zero;

    /// <summary>
    /// The content placeholder handed in by the caller; control lookups and the no-match alerts are
    /// resolved against it.
    /// </summary>
    ContentPlaceHolder cph;


    /// <summary>
    /// When IsEmptyForm is true, it outputs only the template layout, with no student data and no
    /// email. When false, it loads students, emails letters if cb_email is checked, and prints
    /// letters for every student whose email was not sent. The PDF paths end the HTTP response.
    /// </summary>
    public void Do_print_report_period_form_letter(ContentPlaceHolder incph, bool IsEmptyForm)
    {
        cph = incph;
        
        // Each FindControl result is cast without a null check, so every one of these control IDs
        // must exist in the placeholder.
        DropDownList ddl_select_form = (DropDownList)cph.FindControl("ddl_select_form");
        CheckBox ckbSort = (CheckBox)cph.FindControl("ckbSort");
        CheckBox ckbPrint = (CheckBox)cph.FindControl("ckbPrint");
        CheckBox ckbPrint1 = (CheckBox)cph.FindControl("ckbPrintRec");

        CheckBox ckbIncludePeriodZero = (CheckBox)cph.FindControl("ckbPeriodZero");
        _include_period_zero = ckbIncludePeriodZero.Checked;
        _sort_by_primary_contact = ckbSort.Checked;
        _print1 = ckbPrint.Checked;
        _print2 = ckbPrint1.Checked;

        var cb_email = (CheckBox)cph.FindControl("cb_email");
        var txt_reply_to = (TextBox)cph.FindControl("txt_reply_to");
        var txt_cc = (TextBox)cph.FindControl("txt_cc");
        var txt_bcc = (TextBox)cph.FindControl("txt_bcc");

        CurrentUserSettings.GetCurrentUserPriv(8);
        string selectID = ddl_select_form.SelectedValue;
        long selectedFormId;
        // A selected value that is not a number leaves selectedFormId at 0, and that 0 is what the
        // configuration query below filters on.
        long.TryParse(selectID, out selectedFormId);
        string tableName_studentInfoForm = "Templates_StudentInfoForms";
        // The configuration, violation and consequence table names are resolved per year and
        // building by SqlTableDefinitions, while the template table has a fixed name.
        string studentInfoFormConfig = SqlTableDefinitions.GetYearAndBuildingNumTablename("periodattendance_formletterconfiguration");
        string tableName_violation = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string tableName_consequence = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");

        // The session school year and the state of the first building select which shared behavior
        // and action tables GetBehaviorTableAndFieldNames and GetActionTableAndFieldNames report.
        short buildingYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string buildingState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string zenretix9_discShared_New_Tablename_Violation = "";
        string zenretix9_discShared_New_FieldName_Violation = "";
        string zenretix9_discShared_New_FieldDesc_Violation = "";
        string zenretix9_discShared_New_AltFieldDesc_Violation = "";
        string zenretix9_discShared_NewViolation_FromClause = "";
        string zenretix9_discShared_NewViolation_WhereClause = "";
        // The table, field, description and FROM pieces are returned through ref parameters and
        // spliced into ViolationSql below.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(buildingState, buildingYear, ref zenretix9_discShared_New_Tablename_Violation, ref zenretix9_discShared_New_FieldName_Violation
        , ref zenretix9_discShared_New_FieldDesc_Violation, ref zenretix9_discShared_NewViolation_FromClause, ref zenretix9_discShared_New_AltFieldDesc_Violation
        , ref zenretix9_discShared_NewViolation_WhereClause, "");

        // Builds a derived table of ViolationNumber and Violation pairs: the shared behavior list
        // unioned with the building's own Violations rows whose text is not empty. UNION also
        // drops duplicate pairs that appear in both sources.
        string ViolationSql = " ( SELECT " + zenretix9_discShared_New_FieldName_Violation + " as ViolationNumber , " + zenretix9_discShared_New_FieldDesc_Violation + " as Violation " +
            " FROM " + zenretix9_discShared_New_Tablename_Violation + " " + zenretix9_discShared_NewViolation_FromClause +
            " UNION " +
            " SELECT ViolationNumber as ViolationNumber , Violation as Violation FROM " + tableName_violation + " " +
            " WHERE Violation <> '' ) ";

        string zenretix9_discShared_New_Tablename_Action = "";
        string zenretix9_discShared_New_FieldName_Action = "";
        string zenretix9_discShared_New_FieldDesc_Action = "";
        string zenretix9_discShared_New_AltFieldDesc_Action = "";
        string zenretix9_discShared_New_Action_FromClause = "";
        // Fills the same kind of table, field, description and FROM pieces for actions, used in
        // ActionSql.
        TelveRen.Discipline.GetActionTableAndFieldNames(buildingState, buildingYear, ref zenretix9_discShared_New_Tablename_Action, ref zenretix9_discShared_New_FieldName_Action
            , ref zenretix9_discShared_New_FieldDesc_Action, ref zenretix9_discShared_New_Action_FromClause, ref zenretix9_discShared_New_AltFieldDesc_Action, "");

        // Same shape for actions: ConsequenceNumber and Consequence pairs from the shared action
        // table, unioned with the building's non-empty Consequences rows.
        string ActionSql = " ( SELECT " + zenretix9_discShared_New_FieldName_Action + " AS ConsequenceNumber , " + zenretix9_discShared_New_FieldDesc_Action + " AS Consequence " +
            " FROM " + zenretix9_discShared_New_Tablename_Action + " " + zenretix9_discShared_New_Action_FromClause +
            " UNION " +
            " SELECT ConsequenceNumber as ConsequenceNumber , Consequence as Consequence " +
            " FROM " + tableName_consequence + " " +
            " WHERE Consequence <> '' ) ";

        // Both joins are inner joins, so the form yields a row only when its Violation and
        // Consequence codes both resolve in these lists. Otherwise the final else branch asks the
        // user to pick a behavior and action.
        DataTable dtViolConse = DataAccess.RunSqlQuerywithDataTable(
                     "SELECT flc.Violation AS Violation, v.Violation as ViolationDescription , flc.Consequence AS Consequence, c.Consequence as ConsequenceDescription " +
                     ", flc.FormName " +
                     "FROM " + studentInfoFormConfig + " flc " +
                     "JOIN " + ViolationSql + " v ON v.ViolationNumber = flc.Violation " +
                     "JOIN " + ActionSql + " c ON c.ConsequenceNumber = flc.Consequence " +
                     "WHERE flc.AutoSequenceID = " + selectedFormId.ToString() + ";");

        if (dtViolConse.Rows.Count > 0)
        {
            if (!IsEmptyForm)
            {
                // Later code reads FamRefNum, StuRefNum, DbBuildingNumber, FspaceLName, LFName,
                // ContactName, ContactEmail1 to ContactEmail8, EmailSent and Reason from this
                // table.
                _dtStudents = GetMasterStudentTable();

                // remove students from lists in only one letter is printed per family
                if (_print1)
                {
                    // get distinct family
                    DataTable distinctFam = Common_thread_safe.SelectDistinct(_dtStudents, new string[] { "FamRefNum" });

                    // For each family with more than one row, every row after the first in Select
                    // order is marked deleted. For example, three rows with FamRefNum 12 leave
                    // only the first of them.
                    for (int i = 0; i < distinctFam.Rows.Count; i++)
                    {
                        Int64 FamRefNum = Convert.ToInt64(distinctFam.Rows[i]["FamRefNum"]);
                        DataRow[] rows = _dtStudents.Select("FamRefNum = " + FamRefNum.ToString());
                        if (rows.Length > 1)
                        {
                            int j = 0;
                            foreach (DataRow r in rows)
                            {
                                if (j > 0)
                                {
                                    r.Delete();
                                }
                                j = j + 1;
                            }
                        }
                    }

                    // AcceptChanges physically removes the rows marked deleted, so the loops and
                    // Rows.Count checks further down no longer see them.
                    _dtStudents.AcceptChanges();
                }

                if (_sort_by_primary_contact == true)
                {
                    // The sort goes through a DataView, and ToTable copies the rows into a new
                    // table ordered by ContactLastName, then ContactFirstName.
                    DataView dv = new DataView(_dtStudents);
                    dv.Sort = "ContactLastName, ContactFirstName";
                    _dtStudents = dv.ToTable();
                }

                // _dsContacts is filled only after the family filter and sort have been applied.
                _dsContacts = FillContactsDataSet();
            }
            else
            {
                // For the empty form, both containers are empty; the row-count check later is
                // passed only because IsEmptyForm is true.
                _dtStudents = new System.Data.DataTable();
                _dsContacts = new System.Data.DataSet();
            }

            // Email settings
            bool emailChecked = cb_email.Checked;
            string reply_to = txt_reply_to.Text;
            string cc_string = txt_cc.Text;
            string bcc_string = txt_bcc.Text;


            // Only the first configuration row is used if the query returns more than one.
            _Violation = Convert.ToString(dtViolConse.Rows[0]["Violation"]);
            _Consequence = Convert.ToString(dtViolConse.Rows[0]["Consequence"]);

            string formName = Convert.ToString(dtViolConse.Rows[0]["FormName"]);
            // The form name is cleaned by StringCleaner and then escaped with
            // MySqlHelper.EscapeString before it is used in the template lookup by name.
            formName = Common_thread_safe.StringCleaner(formName);


            DataTable templateTable = DataAccess.RunSqlQuerywithDataTable(
                "SELECT Content FROM " + tableName_studentInfoForm + " WHERE Name = '" + MySqlHelper.EscapeString(formName) + "';");

            string xmlContent = "";
            // If no template row is found, or Content is not a byte array, this block throws. The
            // user then gets an alert with the exception text, and the method returns before any
            // PDF work starts.
            try
            {
                byte[] c = (byte[])templateTable.Rows[0]["content"];
                // The stored bytes are read as ISO-8859-1 and re-encoded to UTF-8 before decoding,
                // so characters above 127 keep their meaning in the XML string.
                c = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, c);
                xmlContent = Encoding.UTF8.GetString(c);
            }
            catch (Exception ex)
            {
                string js = "<script language='javascript'>alert('There was an error in the processing of this page. Form not found or is corrupted. Please select an available form from the Form list in the configuration. " + ex.Message + "'); </script>";
                ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", js, false);
                return;
            }

            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlContent);
            // Elements are collected by tag name anywhere in the document: FormItem for layout
            // items, MailingLabel for address blocks and PageOrientation for the page layout.
            // ContactFormItem nodes are collected as well.
            XmlNodeList xmlStuInfoNodeCol = xmlDoc.GetElementsByTagName("FormItem");
            XmlNodeList xmlMailingLabels = xmlDoc.GetElementsByTagName("MailingLabel");
            XmlNodeList xmlContactStuInfoNodeCol = xmlDoc.GetElementsByTagName("ContactFormItem");
            XmlNodeList xmlPageOrientation = xmlDoc.GetElementsByTagName("PageOrientation");

            // The three drawing lists are recreated on each run and filled by the Process methods
            // as they walk the FormItem nodes.
            arrLines = new ArrayList();
            arrRectangles = new ArrayList();
            arrText = new ArrayList();

            // Only the type attribute chooses the handler, and items without attributes are
            // skipped. Any type not listed goes to ProcessStuInfoNodes. Images and student photos
            // enter the text list and are told apart by Type when drawn.
            foreach (XmlNode xmlNode in xmlStuInfoNodeCol)
            {
                XmlAttributeCollection col = xmlNode.Attributes;
                if (col.Count > 0)
                {
                    foreach (XmlAttribute att in col)
                    {
                        if (att.Name == "type")
                        {
                            switch (att.Value)
                            {
                                case "Line":
                                    ProcessLine(xmlNode);
                                    break;
                                case "Text":
                                    ProcessText(xmlNode);
                                    break;
                                case "Rectangle":
                                    ProcessRectangle(xmlNode);
                                    break;
                                case "<<Image>>":
                                    ProcessText(xmlNode);
                                    break;
                                case "<<Per Attend - Tardies>>":
                                    ProcessTardies(xmlNode);
                                    _isTardy = true;
                                    break;
                                case "<<Per Attend - Abs/Tdy>>":
                                    ProcessAbsTardies(xmlNode);
                                    _isAbsTardy = true;
                                    break;
                                case "Contact":
                                    ProcessContactInfo(xmlNode);
                                    break;
                                case "<<Per Attend - Absences>>":
                                    ProcessAbsences(xmlNode);
                                    _isAbsence = true;
                                    break;
                                case "<<Student Photo>>":
                                    ProcessText(xmlNode);
                                    break;
                                default:
                                    ProcessStuInfoNodes(xmlNode);
                                    break;
                            }
                        }
                    }
                }
            }

            // The attendance blocks reshape the student table only when real students are loaded.
            if (!IsEmptyForm)
            {
                if (_isAbsence | _isTardy | _isAbsTardy)
                {
                    ReProcessStudentDataTable();
                }
            }

            if (!IsEmptyForm)
            {
                // Mailing labels are processed only for real student output and are not used for
                // the empty form.
                foreach (XmlNode xmlMailingLabel in xmlMailingLabels)
                {
                    ProcessMailingLabel(xmlMailingLabel);
                }
            }

            // Set Orientation
            string orientation = "Portrait";
            // If there are several PageOrientation elements, the last one wins; empty text means
            // Portrait. Only the exact text Landscape rotates the pages below.
            foreach (XmlNode xmlPageOrientationElement in xmlPageOrientation)
            {
                orientation = (xmlPageOrientationElement.InnerText == "" ? "Portrait" : xmlPageOrientationElement.InnerText);
            }

            string theFilename = "Period_Attendance_Form_Letter.pdf";
            // document is used for the empty form and doc for the combined letters file. Both
            // start as US Letter, and both are rotated together for landscape.
            Document document = new Document(PageSize.LETTER);
            Document doc = new Document(PageSize.LETTER);

            // GetTempFileName creates an empty file straight away; the PDF paths overwrite it with
            // a FileStream in Create mode.
            string tempPDFfile = Path.GetTempFileName();

            if (orientation == "Landscape")
            {
                document.SetPageSize(PageSize.LETTER.Rotate());
                doc.SetPageSize(PageSize.LETTER.Rotate());
            }


            string bldName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            string bldLoc = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + 
                            Lic_Specs.CurrentBuildingSpecs().lic_State + "  " +
                            Lic_Specs.CurrentBuildingSpecs().lic_Zip; 
            // Produces the session year, a hyphen, and the following year, both taken from the
            // same session value.
            string schYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
            // Month, day and year joined with slashes, without zero padding.
            string currDate = DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;

            Rectangle rec = document.PageSize;

            // The margins in points are 75 from the top, 50 left and right, and 120 from the
            // bottom. On portrait Letter (612 by 792) this gives rectTop 717, rectBtm 120,
            // rectLeft 50 and rectRight 562.
            float rectTop = rec.GetTop(75f);
            float rectLeft = rec.GetLeft(50f);
            float rectBtm = rec.GetBottom(120f);
            float rectRight = rec.GetRight(50f);

            // Each attendance block found in the template is stretched to the margin box. Top
            // takes the bottom margin line, and Height is the distance between margins, e.g. 717 -
            // 120 = 597 and width 562 - 50 = 512 on portrait.
            if (_absences.Type == "<<Per Attend - Absences>>")
            {
                _absences.Top = rectBtm;
                _absences.Left = rectLeft;
                _absences.Height = rectTop - rectBtm;
                _absences.Width = rectRight - rectLeft;
            }

            if (_tardies.Type == "<<Per Attend - Tardies>>")
            {
                _tardies.Top = rectBtm;
                _tardies.Left = rectLeft;
                _tardies.Height = rectTop - rectBtm;
                _tardies.Width = rectRight - rectLeft;
            }

            if (_absTardies.Type == "<<Per Attend - Abs/Tdy>>")
            {
                _absTardies.Top = rectBtm;
                _absTardies.Left = rectLeft;
                _absTardies.Height = rectTop - rectBtm;
                _absTardies.Width = rectRight - rectLeft;
            }

            // Goes on when students remain after filtering, or when an empty form was asked for;
            // otherwise the user is told nothing matched.
            if (_dtStudents.Rows.Count > 0 | IsEmptyForm == true)
            {
                // send emails if checked
                if (IsEmptyForm == false)
                {
                    int emailcount = 0;
                    if (emailChecked == true)
                    {
                        // The sender is taken from the first admin settings row; if that is not a
                        // valid address, the reply-to text is used as the sender instead.
                        string senderEmail = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
                        
                        if (!Common_thread_safe.IsValidEmailAddress(senderEmail))
                        {
                            senderEmail = reply_to;
                        }

                        // email to contacts
                        foreach (DataRow dr in _dtStudents.Rows)
                        {
                            // Each student gets a separate Document and MemoryStream, so every
                            // attachment holds just that student's letter in the chosen
                            // orientation.
                            Document doc1 = new Document(PageSize.LETTER);
                            if (orientation == "Landscape")
                            {
                                doc1.SetPageSize(PageSize.LETTER.Rotate());
                            }
                            MemoryStream memoryStream = new MemoryStream();
                            PdfWriter writer3 = PdfWriter.GetInstance(doc1, memoryStream);

                            //Set public variables
                            _stuRefNum = dr["StuRefNum"].ToString();
                            _famRefNum = dr["FamRefNum"].ToString();
                            _dbBuildingNumber = dr["DbBuildingNumber"].ToString();

                            string FspaceLName = dr["FspaceLName"].ToString();
                            
                            //Create the report in the memorystream
                            doc1.Open();
                            doc1 = CreatePDF(doc1, writer3);
                            // CloseStream false keeps memoryStream open after doc1.Close, and
                            // Position 0 rewinds it so the attachment reads the whole PDF from its
                            // start.
                            writer3.CloseStream = false;
                            doc1.Close();
                            memoryStream.Position = 0;
                            // Create the mail
                            string toAddress = dr["ContactEmail1"].ToString();
                            string toAddress1 = dr["ContactEmail2"].ToString();
                            string toAddress2 = dr["ContactEmail3"].ToString();
                            string toAddress3 = dr["ContactEmail4"].ToString();
                            string toAddress4 = dr["ContactEmail5"].ToString();
                            string toAddress5 = dr["ContactEmail6"].ToString();
                            string toAddress6 = dr["ContactEmail7"].ToString();
                            string toAddress7 = dr["ContactEmail8"].ToString();

                            //(Documenting rules for email)
                            //If any of the contacts have a valid email --> send the email
                            //If none of the contact have a valid email --> output the record to a .pdf file and add it to a log

                            string subject = "Period Attendance Form Letter - " + FspaceLName;
                            bool isBodyHTML = true;
                            int currentUserNumber = CurrentUserSettings.GetCurrentUserSettings().UserID;
                            // A connection object is built for each row and passed to the office
                            // signature lookup, whose text follows the fixed body line.
                            MySqlConnection MyConn = new MySqlConnection(DataAccess.ConnectionString());
                            string EmailSignature_Office = Common_thread_safe.GetEmailSignatureOffice(currentUserNumber, MyConn);
                            string body = "Please see attached. <br><br>" + EmailSignature_Office;

                            MailMessage message = new MailMessage();
                            // The from address needs to be a valid email address tied to the domain we are sending from.
                            message.From = new MailAddress(senderEmail, Common.GetSenderDisplayName(Convert.ToInt16(_dbBuildingNumber)));

                            // ReplyToList.Add throws on an empty or malformed string, so the
                            // reply-to box must hold an address whenever email is checked.
                            message.ReplyToList.Add(reply_to);
                            message.Subject = subject;
                            message.Body = body;
                            message.IsBodyHtml = isBodyHTML;
                            message.Priority = MailPriority.Normal;





                            Attachment o = new Attachment(memoryStream, theFilename, "application/pdf");
                            message.Attachments.Add(o);


                            // The message is sent only if at least one of the eight contact
                            // addresses is valid. Otherwise EmailSent keeps its loaded value and
                            // the student's letter goes into the printed file.
                            if (Common_thread_safe.IsValidEmailAddress(toAddress) || Common_thread_safe.IsValidEmailAddress(toAddress1) || Common_thread_safe.IsValidEmailAddress(toAddress2) || Common_thread_safe.IsValidEmailAddress(toAddress3) || Common_thread_safe.IsValidEmailAddress(toAddress4) || Common_thread_safe.IsValidEmailAddress(toAddress5) || Common_thread_safe.IsValidEmailAddress(toAddress6) || Common_thread_safe.IsValidEmailAddress(toAddress7))
                            {
                                // Add cc's to email

                                if (cc_string != "")
                                {
                                    // CC and BCC boxes hold comma-separated lists; each entry is
                                    // validated after trimming, but it is added exactly as typed.
                                    foreach (var e in cc_string.Split(','))
                                    {
                                        var strEmail = e.ToString();
                                        if (Common_thread_safe.IsValidEmailAddress(strEmail.Trim()))
                                        {
                                            message.CC.Add(strEmail);  //CC or listed emails
                                        }
                                    }
                                }

                                // Add bcc's to email
                                if (bcc_string != "")
                                {
                                    foreach (var b in bcc_string.Split(','))
                                    {
                                        var strEmail = b.ToString();
                                        if (Common_thread_safe.IsValidEmailAddress(strEmail.Trim()))
                                        {
                                            message.Bcc.Add(strEmail); //CC or listed email addresses
                                        }
                                    }
                                }

                                // Add the address valid emails are in the database
                                if (Common_thread_safe.IsValidEmailAddress(toAddress))
                                {
                                    message.To.Add(toAddress);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(toAddress1))
                                {
                                    message.To.Add(toAddress1);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(toAddress2))
                                {
                                    message.To.Add(toAddress2);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(toAddress3))
                                {
                                    message.To.Add(toAddress3);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(toAddress4))
                                {
                                    message.To.Add(toAddress4);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(toAddress5))
                                {
                                    message.To.Add(toAddress5);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(toAddress6))
                                {
                                    message.To.Add(toAddress6);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(toAddress7))
                                {
                                    message.To.Add(toAddress7);
                                }

                                // Send the email
                                string errorMessage = "";
                                // Send email and count the result
                                if (Common.SendEmail(message, ref errorMessage) == true)
                                {
                                    dr["EmailSent"] = 1;
                                    emailcount += 1;
                                }
                                else
                                {
                                    dr["Reason"] = errorMessage;
                                }
                            }
                        }
                    }

                    // Create the pdf letters in a brand new report
                    if (true)  // print all the letters
                    {
                        // Fonts for contact info report disply 
                        Font ContactInfoFont = GetCurrentFont("Arial", 8, false, false, false);
                        // FontHeight holds the descent of the lowercase alphabet at 8 points in
                        // the summary font.
                        float FontHeight = ContactInfoFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8.0f);

                        LineSeparator separator = new LineSeparator();
                        // A negative offset places the separator line below the text baseline of
                        // the heading it is added to.
                        separator.Offset = -6;

                        // doc writes into the temporary file: the emailed summary comes first when
                        // email is on, and the printed letters follow.
                        FileStream theStreamEm = new FileStream(tempPDFfile, FileMode.Create);
                        PdfWriter writerEm = PdfWriter.GetInstance(doc, theStreamEm);
                        doc.Open();


                        if (emailChecked == true)
                        {
                            // Here we are creating a report that is just contacts for the letters printed. 


                            //letter title
                            Paragraph title = new Paragraph(bldName + "          " + bldLoc + "          " + schYear + "          " + currDate + "          " + "Period Attendance Form Letters (Emailed)", ContactInfoFont);
                            title.Alignment = Element.ALIGN_LEFT;
                            doc.Add(new Paragraph(title));

                            //title
                            Paragraph title1 = new Paragraph();
                            title1 = new Paragraph("Emailed " + emailcount + " period attendance form letters.", ContactInfoFont);
                            title1.Alignment = Element.ALIGN_LEFT;
                            title1.Add(separator);
                            doc.Add(new Paragraph(title1));
                            doc.Add(new Paragraph("\n"));

                            // A 30-column table with three 10-column cells per row gives three
                            // equal columns: student name, contact name and email address.
                            PdfPTable table1 = new PdfPTable(30);
                            table1.HorizontalAlignment = Element.ALIGN_LEFT;

                            PdfPCell tableStudent = new PdfPCell(new Phrase("Student Name", ContactInfoFont));
                            tableStudent.Colspan = 10;
                            tableStudent.Border = 0;
                            table1.AddCell(tableStudent);

                            PdfPCell tableContact = new PdfPCell(new Phrase("Contact Name", ContactInfoFont));
                            tableContact.Colspan = 10;
                            tableContact.Border = 0;
                            table1.AddCell(tableContact);

                            PdfPCell tableEmail = new PdfPCell(new Phrase("Email Address", ContactInfoFont));
                            tableEmail.Colspan = 10;
                            tableEmail.Border = 0;
                            table1.AddCell(tableEmail);

                            foreach (DataRow recipientInfo in _dtStudents.Rows)
                            {
                                // Only rows whose send succeeded are listed, with every valid
                                // contact address joined by semicolons.
                                if (Convert.ToBoolean(recipientInfo["EmailSent"]))
                                {
                                    string contactEmail = "";
                                    if (Common_thread_safe.IsValidEmailAddress(recipientInfo["ContactEmail1"].ToString()))
                                    {
                                        contactEmail = contactEmail + recipientInfo["ContactEmail1"].ToString() + ";";
                                    }
                                    if (Common_thread_safe.IsValidEmailAddress(recipientInfo["ContactEmail2"].ToString()))
                                    {
                                        contactEmail = contactEmail + recipientInfo["ContactEmail2"].ToString() + ";";
                                    }
                                    if (Common_thread_safe.IsValidEmailAddress(recipientInfo["ContactEmail3"].ToString()))
                                    {
                                        contactEmail = contactEmail + recipientInfo["ContactEmail3"].ToString() + ";";
                                    }
                                    if (Common_thread_safe.IsValidEmailAddress(recipientInfo["ContactEmail4"].ToString()))
                                    {
                                        contactEmail = contactEmail + recipientInfo["ContactEmail4"].ToString() + ";";
                                    }
                                    if (Common_thread_safe.IsValidEmailAddress(recipientInfo["ContactEmail5"].ToString()))
                                    {
                                        contactEmail = contactEmail + recipientInfo["ContactEmail5"].ToString() + ";";
                                    }
                                    if (Common_thread_safe.IsValidEmailAddress(recipientInfo["ContactEmail6"].ToString()))
                                    {
                                        contactEmail = contactEmail + recipientInfo["ContactEmail6"].ToString() + ";";
                                    }
                                    if (Common_thread_safe.IsValidEmailAddress(recipientInfo["ContactEmail7"].ToString()))
                                    {
                                        contactEmail = contactEmail + recipientInfo["ContactEmail7"].ToString() + ";";
                                    }
                                    if (Common_thread_safe.IsValidEmailAddress(recipientInfo["ContactEmail8"].ToString()))
                                    {
                                        contactEmail = contactEmail + recipientInfo["ContactEmail8"].ToString() + ";";
                                    }




                                    // Drops the trailing semicolon from the joined list, so a;b;
                                    // becomes a;b.
                                    contactEmail = contactEmail.Remove(contactEmail.Length - 1, 1);
                                    string studentName = recipientInfo["LFName"].ToString(); //One row one student so we don't loop here anymore
                                    string contactName = recipientInfo["ContactName"].ToString();

                                    PdfPCell tableStudentInfo = new PdfPCell(new Phrase(studentName, ContactInfoFont));
                                    tableStudentInfo.Colspan = 10;
                                    tableStudentInfo.Border = 0;
                                    table1.AddCell(tableStudentInfo);

                                    PdfPCell tableContactInfo = new PdfPCell(new Phrase(contactName, ContactInfoFont));
                                    tableContactInfo.Colspan = 10;
                                    tableContactInfo.Border = 0;
                                    table1.AddCell(tableContactInfo);

                                    PdfPCell tableEmailInfo = new PdfPCell(new Phrase(contactEmail, ContactInfoFont));
                                    tableEmailInfo.Colspan = 10;
                                    tableEmailInfo.Border = 0;
                                    table1.AddCell(tableEmailInfo);
                                }
                            }//For each data row in the datatable list of recipients

                            doc.Add(table1);

                            // The summary ends with a page break so the first printed letter
                            // starts on a fresh page.
                            doc.NewPage();
                        }//Only generate the contact report if we are sending email letters

                        // Create the pdf letters in a new report if
                        //  1) there are no contacts for that studnet
                        //  2) there is a contact but no email address
                        //  3) the mail send did not succeed



                        foreach (DataRow dr in _dtStudents.Rows)
                        {
                            // Letters are printed for students with no valid address, a failed
                            // send, or email turned off.
                            if (!Convert.ToBoolean(dr["EmailSent"]))
                            {
                                // Set variables
                                _stuRefNum = dr["StuRefNum"].ToString();
                                _famRefNum = dr["FamRefNum"].ToString();
                                _dbBuildingNumber = dr["DbBuildingNumber"].ToString();

                                // doc.Open is called again for each letter, and the document
                                // CreatePDF returns replaces doc before the page break.
                                doc.Open();
                                doc = CreatePDF(doc, writerEm);
                                doc.NewPage();
                            }
                        }

                        doc.Close();

                        FileInfo goner = new System.IO.FileInfo(tempPDFfile);
                        if (emailChecked == true)
                        {
                            // The email log is written only when email was requested.
                            WriteToEmailLogFile();
                        }

                        // The temporary file is streamed to the browser as a PDF attachment and
                        // then deleted from disk.
                        HttpContext.Current.Response.Clear();
                        HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + theFilename);
                        HttpContext.Current.Response.ContentType = "application/pdf";
                        HttpContext.Current.Response.WriteFile(goner.FullName);
                        HttpContext.Current.Response.Flush();
                        goner.Delete();

                        // The final student table, with the EmailSent and Reason values from this
                        // run, is stored in session under TheTable.
                        Session["TheTable"] = _dtStudents;

                        // Response.End stops page processing once the PDF has been sent.
                        HttpContext.Current.Response.End();
                    }
                }
                else  // print the empty form
                {
                    FileStream theStream = new FileStream(tempPDFfile, FileMode.Create);
                    PdfWriter writer = PdfWriter.GetInstance(document, theStream);
                    document.Open();
                    PdfContentByte cb = writer.DirectContent;
                    float leadingMultiple = 1.2f;

                    // Adding the directory for fonts so we can hyave a variety of fonts to choose from
                    FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));

                    int textMargin = 2;

                    //////************************* Draw Rectangles **********************//////
                    if (arrRectangles.Count > 0)
                    {
                        foreach (Rectangles r in arrRectangles)
                        {
                            // Template coordinates count down from the top and PDF coordinates
                            // count up from the bottom, and rec.GetTop converts between them. On
                            // portrait, Top 100 and Height 50 give a lower y of 792 - 150 = 642
                            // and a height of 692 - 642 = 50. The x position is shifted one point
                            // left.
                            cb.Rectangle((float)r.Left - 1, rec.GetTop((float)(r.Top + r.Height)), (float)(r.Left + r.Width) - (float)r.Left, rec.GetTop((float)r.Top) - rec.GetTop((float)(r.Top + r.Height)));
                            cb.Stroke();
                        }
                    }

                    //////************************* Draw Lines **********************//////
                    if (arrLines.Count > 0)
                    {
                        foreach (Lines ln in arrLines)
                        {
                            // A line is drawn as a filled rectangle whose height is one point less
                            // than its stored Height, at the same top-based position conversion.
                            cb.Rectangle((float)ln.Left, rec.GetTop((float)(ln.Top + ln.Height)), (float)ln.Width, (float)(ln.Height - 1));
                            cb.FillStroke();
                        }
                    }

                    //////************************* Draw Text **********************//////
                    if (arrText.Count > 0)
                    {
                        foreach (TextNodes t in arrText)
                        {
                            string txtType = t.Type.ToString();
                            // Images and student photos come from LoadImage and are scaled to fit
                            // their box with aspect ratio kept, then placed at the box's lower
                            // left plus the text margin.
                            if (txtType.Equals("<<Image>>") || txtType.Equals("<<Student Photo>>"))
                            {
                                // Load image from db
                                iTextSharp.text.Image img = LoadImage(t);
                                img.ScaleToFit((float)t.Width, (float)t.Height);
                                img.SetAbsolutePosition((float)t.Left + textMargin, rec.GetTop((float)(t.Top + t.Height)));
                                document.Add(img);
                            }
                            else
                            {
                                string txt = t.DisplayText;

                                //////************************* Create a Column text object to handle wrapping **********************//////
                                ColumnText ct = new ColumnText(cb);

                                Font f = GetCurrentFont(t.FontFamily, t.FontPtSize, t.FontStyleBold, t.FontStyleItalic, t.FontStyleUnderline);

                                //////************************* Determine Font Height **********************//////
                                float FontHeight = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)t.FontPtSize);

                                // The column box is the item's rectangle moved by the font's
                                // descent value and inset by textMargin (2 points) on both sides.
                                // Leading is 1.2 times the point size, e.g. 12 points for 10-point
                                // text.
                                ct.SetSimpleColumn(new Phrase(txt, f), (float)t.Left + textMargin, rec.GetTop((float)(t.Top + t.Height)) - FontHeight, (float)(t.Left + t.Width) - textMargin, rec.GetTop((float)t.Top) - FontHeight,
                                  leadingMultiple * (float)Convert.ToDouble(t.FontPtSize), GetElementAlignment(t.FontAlignment));
                                // Go writes the phrase into the box; any text that does not fit
                                // the box is not drawn.
                                ct.Go();


                                //////************************* Draw Frame for Text Block **********************//////
                                if (t.Frame == "Y")
                                {
                                    cb.Rectangle((float)t.Left, rec.GetTop((float)(t.Top + t.Height)), (float)t.Width, (float)t.Height);
                                    cb.Stroke();
                                }
                            }
                        }
                    }

                    document.Close();

                    FileInfo goner = new System.IO.FileInfo(tempPDFfile);
                    // The email log is written here too if email was checked, even though no
                    // messages go out for an empty form.
                    if (emailChecked == true)
                    {
                        WriteToEmailLogFile();
                    }

                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + theFilename);
                    HttpContext.Current.Response.ContentType = "application/pdf";
                    HttpContext.Current.Response.WriteFile(goner.FullName);
                    HttpContext.Current.Response.Flush();
                    goner.Delete();

                    HttpContext.Current.Response.End();
                }
            }
            else
            {
                // Reached when filtering leaves no students; the user is told, and the empty
                // temporary file is removed.
                string js = "<script language='javascript'>alert('No students matched the selection criteria.  Note that some students may already have received the letter.'); </script>";
                ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", js, false);

                //Delete the file as it won't be used in this event
                FileInfo goner = new FileInfo(tempPDFfile);
                goner.Delete();
            }
        }
        else
        {
            // No configuration row resolved, so the user is asked to choose a behavior and action
            // and no PDF is made.
            string js = "<script language='javascript'>alert('Please select a problem behavior and action for this form.'); </script>";
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", js, false);
        }
    }
}
