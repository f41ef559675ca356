/*
 * Builds attendance form letters as PDF files from an XML layout template stored in the database,
 * and either downloads them or emails each one to the student's contacts.
 * Do_attendance_form_letter_output drives the whole run. It resolves the selected form
 * configuration to a behavior code, an action code and a template name, then parses the template's
 * FormItem, MailingLabel and PageOrientation elements into the layout lists and the three
 * attendance nodes. Next it narrows the student table by attendance thresholds and by existing
 * discipline records, and renders one letter per remaining student through
 * CreateAttendaceFormLetterPDF. The current student lives in _stuRefNum, _famRefNum and
 * _dbBuildingNumber, which must be set before each render because every lookup helper reads them.
 * Related data sets are loaded on first use and then reused for every student on the same page
 * instance.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.IO;
using System.Text;
using System.Collections;
using System.Net.Mail;
using iTextSharp.text;
using iTextSharp.text.html;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using VelleLor;
using TelmeLio;
using PrireTia;
using GalmeNia;
using Lic_Specs;
using DalmeVia;
using TelveRen;

/// <summary>
/// Summary description for attendance_form_letter_output
/// </summary>
public partial class attendance_form_letter_output : System.Web.UI.Page
{
    /// <summary>
    /// Drawable items parsed from the template. The Process* methods fill these lists once, and
    /// CreateAttendaceFormLetterPDF redraws them for every student. Only rectangles, lines and text
    /// items are drawn for the empty form.
    /// </summary>
    private System.Collections.ArrayList arrLines = new System.Collections.ArrayList();
    private System.Collections.ArrayList arrRectangles = new System.Collections.ArrayList();
    private System.Collections.ArrayList arrText = new System.Collections.ArrayList();
    /// <summary>
    /// Student placeholder items such as &lt;&lt;Grade&gt;&gt;; each one is turned into text
    /// through GetDisplayText at render time, so the same item shows different text for each
    /// student.
    /// </summary>
    private System.Collections.ArrayList arrStuInfo = new System.Collections.ArrayList();
    /// <summary>
    /// Every child item of every Contact element, tagged with the GroupID and Type of the element
    /// it came from, so the contact grid can select the items of one box.
    /// </summary>
    private System.Collections.ArrayList arrContacts = new System.Collections.ArrayList();
    /// <summary>
    /// One entry per Contact element, holding its group and type; CreateAttendaceFormLetterPDF
    /// sizes and fills one contact grid per entry.
    /// </summary>
    private System.Collections.ArrayList arrContactTypes = new System.Collections.ArrayList();
    /// <summary>
    /// Distinct StuRefNum values that passed the attendance and discipline filters, in the order
    /// they were first found; ReProcessStudentDataTable copies the matching rows from this list.
    /// </summary>
    private System.Collections.ArrayList arrStudentsToPrint = new System.Collections.ArrayList();
    /// <summary>
    /// Address-block items from the MailingLabel elements, drawn for each student from the
    /// student's family contact row.
    /// </summary>
    private System.Collections.ArrayList arrMailingLabel = new System.Collections.ArrayList();

    /// <summary>
    /// The student currently being rendered. These are set from each student row just before
    /// CreateAttendaceFormLetterPDF runs, and are read by GetDisplayString, the health, custom
    /// field, sibling, contact, mailing label and image lookups.
    /// </summary>
    private string _stuRefNum;
    private string _famRefNum;
    private string _dbBuildingNumber;
    /// <summary>
    /// Behavior and action codes from the selected form configuration.
    /// FilterStudent_DisciplineRecord matches them against ViolationCode and ConsequenceCode1 of
    /// discipline records.
    /// </summary>
    private string _Violation;
    private string _Consequence;

    /// <summary>
    /// Holds the full selected student list at first. When the template has an attendance item,
    /// ReProcessStudentDataTable replaces it with a filtered and sorted copy.
    /// </summary>
    private DataTable _dtStudents = new DataTable();
    /// <summary>
    /// Five contact tables in a fixed order, filled by FillContactsDataSet; the table indexes used
    /// elsewhere depend on that order.
    /// </summary>
    private DataSet _dsContacts = new DataSet();
    /// <summary>
    /// These sets start empty and are filled the first time a helper finds Tables.Count equal to 0,
    /// so each query runs at most once per page instance however many students are rendered.
    /// </summary>
    private DataSet _dsHealth = new DataSet();
    private DataSet _dsCustomStuData = new DataSet();
    private DataSet _dsSiblings = new DataSet();
    /// <summary>
    /// Table 0 holds attendance rows, table 1 day numbers with their dates, and table 2 the AM/PM
    /// code descriptions, in the order GetAttendanceData queries them.
    /// </summary>
    private DataSet _dsAttendance = new DataSet();
    private DataSet _dsIowaEnrollmentHistory = new DataSet();

    /// <summary>
    /// Chooses a sort by primary contact name over a sort by student name in
    /// ReProcessStudentDataTable.
    /// </summary>
    private bool _sort_by_primary_contact;
    /// <summary>
    /// When set, multi-contact boxes skip primary records (record type 1) that belong to a family
    /// other than the student's own.
    /// </summary>
    private bool _print2;

    /// <summary>
    /// Set while the template is parsed, when the matching attendance item is present. They decide
    /// whether the student list is filtered and which day range the discipline check and summary
    /// dates use: absences first, then tardies, then the combined item. _isAbsence also sets the
    /// divisor in FilterStudent.
    /// </summary>
    private bool _isAbsence;
    private bool _isTardy;
    private bool _isAbsTardy;

    /// <summary>
    /// Settings of the three attendance items. Type stays empty unless the template contains that
    /// item, and CreateAttendaceFormLetterPDF checks Type to decide which attendance pages to draw.
    /// </summary>
    private AttendanceNode _absences = new AttendanceNode();
    private AttendanceNode _tardies = new AttendanceNode();
    private AttendanceNode _absTardies = new AttendanceNode();

    /// <summary>
    /// Half-day counts for one student. Each qualifying AM or PM code adds 1 to its own count and 1
    /// to Total, so Total / 2 is the number of days, for example 3 halves giving 1.5 days.
    /// </summary>
    protected class AttendanceSums
    {
        private double __AmCount;
        private double __PmCount;
        private double __Total;

        public double AmCount { get { return __AmCount; } set { __AmCount = value; } }
        public double PmCount { get { return __PmCount; } set { __PmCount = value; } }
        public double Total { get { return __Total; } set { __Total = value; } }
    }

    /// <summary>
    /// Content placeholder of the calling page. Every form control is found through it, so it must
    /// be assigned before GetSQLFilter or any FindControl call runs.
    /// </summary>
    System.Web.UI.WebControls.ContentPlaceHolder cph;
    /// <summary>
    /// With IsEmptyForm set, the template's rectangles, lines, text, images and photos are drawn
    /// once with no student data. Otherwise a letter is produced for each selected student and the
    /// request ends with a PDF download. Errors and empty results are reported through client-side
    /// alerts rather than exceptions.
    /// </summary>
    public void Do_attendance_form_letter_output(System.Web.UI.WebControls.ContentPlaceHolder incph, bool IsEmptyForm)
    {
        cph = incph;

        CurrentUserSettings.GetCurrentUserPriv(8);

        // Students and contacts are loaded before the template is parsed.
        // ReProcessStudentDataTable, which runs right after parsing, filters _dtStudents, and the
        // contact lookups need _dsContacts.
        if (!IsEmptyForm)
        {
            _dtStudents = GetMasterStudentTable();
            _dsContacts = FillContactsDataSet();
        }
        else
        {
            // The empty form gets empty tables, so no student query runs and nothing
            // student-specific is drawn.
            _dtStudents = new DataTable();
            _dsContacts = new DataSet();
        }

        // The selected list value is used as the AutoSequenceID of the form letter configuration
        // row.
        DropDownList ddl_select_form = (DropDownList)cph.FindControl("ddl_select_form");

        // Page options: the sort order, whether other primary families are skipped, and the email
        // settings used when letters are sent instead of printed.
        _sort_by_primary_contact = ((CheckBox)cph.FindControl("ckbSort")).Checked;
        _print2 = ((CheckBox)cph.FindControl("ckbPrintRec")).Checked;
        CheckBox _cb_email = (CheckBox)cph.FindControl("cb_email");
        TextBox _txt_reply_to = (TextBox)cph.FindControl("txt_reply_to");
        TextBox _txt_cc = (TextBox)cph.FindControl("txt_cc");
        TextBox _txt_bcc = (TextBox)cph.FindControl("txt_bcc");

        // Only the digits of the selected value reach the query; for example "12a" becomes "12".
        string _form = SqlDigits(ddl_select_form.SelectedValue);

        // The configuration, violation and consequence tables are resolved to their year- and
        // building-specific names before the queries are built; the template table has a fixed
        // name.
        string template_tablename = "Templates_StudentInfoForms";
        string formLetterConfigTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("attendance_formletterconfiguration");
        string violationTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string consequenceTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");

        // The school year from the session and the state of the first building's licence select
        // the state behavior and action tables.
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string liceStateAbbr = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string behaviorsTableName = "";
        string behaviorCodeFieldName = "";
        string behaviorDescFieldName = "";
        string JOINbehaviorsTable = "";
        string WHEREbehaviorsTable = "";
        string defaultBehaviorTableStructure = "";

        // The call rewrites the ref strings with the state behavior table name, its code and
        // description columns, and its join clause.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(liceStateAbbr, schoolYear, ref behaviorsTableName, ref behaviorCodeFieldName, ref behaviorDescFieldName,
            ref JOINbehaviorsTable, ref WHEREbehaviorsTable, ref defaultBehaviorTableStructure, "");

        // Derived table of every behavior code and description. Rows from the state behavior table
        // are unioned with the building's own Violations rows, skipping rows with an empty name,
        // so a configuration can point at either source. UNION also removes exact duplicate pairs.
        string violationTableStructure = " ( SELECT " + behaviorCodeFieldName + " as ViolationNumber , " +
                                         behaviorDescFieldName + " as Violation " +
                                         " FROM " + behaviorsTableName + " " + JOINbehaviorsTable + 
                                         " UNION " +
                                         " SELECT ViolationNumber as ViolationNumber , Violation as Violation " +
                                         "FROM " + violationTableName +
                                         "  WHERE Violation <> '' " +
                                         ") ";

        string actionsTableName = "";
        string actionCodeFieldName = "";
        string actionDescFieldName = "";
        string JOINactionsTable = "";
        string WHEREactionsTable = "";

        // Same lookup for the state action table, feeding the consequence union below.
        TelveRen.Discipline.GetActionTableAndFieldNames(liceStateAbbr, schoolYear, ref actionsTableName, ref actionCodeFieldName, ref actionDescFieldName, ref JOINactionsTable, ref WHEREactionsTable, "");

        // Derived table of consequence codes and descriptions, built the same way: the state
        // action table unioned with the building's Consequences rows that have a non-empty name.
        string consequenceTableStructure = " ( SELECT " + actionCodeFieldName + " AS ConsequenceNumber , " +
                                           actionDescFieldName + " AS Consequence " +
                                           " FROM " + actionsTableName + " " + JOINactionsTable +
                                           " UNION " +
                                           " SELECT ConsequenceNumber as ConsequenceNumber , Consequence as Consequence " +
                                           " FROM " + consequenceTableName +
                                           "  WHERE Consequence <> '' " +
                                           ") ";

        // Reads the configuration row chosen in the list. If its violation or consequence code
        // exists in neither source, the inner joins drop the row and nothing comes back.
        DataTable dtForm = DataAccess.RunSqlQuerywithDataTable("SELECT v.ViolationNumber , v.Violation AS Violation , c.ConsequenceNumber , c.Consequence AS Consequence , flc.FormName FROM " + formLetterConfigTableName + " flc JOIN " +
                                                                violationTableStructure + " v ON v.ViolationNumber = flc.Violation JOIN " +
                                                                consequenceTableStructure + " c ON c.ConsequenceNumber = flc.Consequence WHERE flc.AutoSequenceID = " + _form + ";");
        // No row means the configuration lacks a matching behavior or action; that case is
        // reported by the alert at the very end of this method.
        if (dtForm.Rows.Count > 0)
        {
            // These codes are kept for the whole run and used later to leave out students who
            // already have a finished discipline record for this form.
            _Violation = dtForm.Rows[0]["ViolationNumber"].ToString();
            _Consequence = dtForm.Rows[0]["ConsequenceNumber"].ToString();
            string formName = dtForm.Rows[0]["FormName"].ToString();
            // The cleaned form name is placed inside a quoted string in the template query.
            formName = Common_thread_safe.StringCleaner(formName);

            // Templates are found by exact name. When none matches, the 'Form not found' alert at
            // the end of the method is shown instead.
            DataTable dtTemplate = DataAccess.RunSqlQuerywithDataTable("SELECT Content FROM " + template_tablename + " WHERE Name = '" + formName + "';");
            if (dtTemplate.Rows.Count > 0)
            {
                string xmlToLoad = "";
                try
                {
                    // The stored bytes are treated as ISO-8859-1 and re-encoded to UTF-8 before
                    // decoding, so each stored byte becomes one Latin-1 character of the XML text.
                    // A failed cast or conversion lands in the catch, which alerts the user and
                    // stops the method.
                    byte[] templateBytes = (byte[])dtTemplate.Rows[0]["content"];
                    templateBytes = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, templateBytes);
                    xmlToLoad = Encoding.UTF8.GetString(templateBytes);
                }
                catch (Exception ex)
                {
                    ScriptManager.RegisterClientScriptBlock((System.Web.HttpContext.Current.Handler as Page), typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
                    return;
                }

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlToLoad);

                // FormItem elements are the drawable items, MailingLabel elements the address
                // blocks and PageOrientation the page direction. Each list is gathered from
                // anywhere in the document, regardless of nesting.
                XmlNodeList root = doc.GetElementsByTagName("FormItem");
                XmlNodeList root2 = doc.GetElementsByTagName("MailingLabel");
                XmlNodeList root3 = doc.GetElementsByTagName("PageOrientation");
                // Items are dispatched on their type attribute; items with no attributes are
                // skipped. Every type not listed below is a student data placeholder and goes to
                // ProcessStuInfoNodes.
                foreach (XmlNode node in root)
                {
                    XmlAttributeCollection nodeAtts = node.Attributes;
                    if (nodeAtts.Count > 0)
                    {
                        foreach (XmlAttribute at in nodeAtts)
                        {
                            if (at.Name == "type")
                            {
                                switch (at.Value)
                                {
                                    case "Line":

                                        // Lines keep only their geometry and font attributes.
                                        ProcessLine(node);
                                        break;

                                    case "Text":
                                    // Images and student photos are stored as text items and are
                                    // told apart later by their Type when drawn.
                                    case "<<Image>>":
                                    case "<<Student Photo>>":

                                        ProcessText(node);
                                        break;

                                    case "Rectangle":

                                        // Rectangles are outlined at their template position on
                                        // every page.
                                        ProcessRectangle(node);
                                        break;

                                    case "Contact":

                                        // A Contact element adds one grid description and all of
                                        // its child items.
                                        ProcessContactInfo(node);
                                        break;

                                    // Each attendance item writes its settings into a single node
                                    // field, so if the template holds the same item twice the
                                    // later one wins. The flag set here turns on the student
                                    // filtering below.
                                    case "<<AM/PM Attend - Absences>>":

                                        ProcessAbsences(node);
                                        _isAbsence = true;
                                        break;
                                    case "<<AM/PM Attend - Tardies>>":

                                        ProcessTardies(node);
                                        _isTardy = true;
                                        break;
                                    case "<<AM/PM Attend - Abs/Tdy>>":

                                        ProcessAbsTardies(node);
                                        _isAbsTardy = true;
                                        break;
                                    default:
                                        ProcessStuInfoNodes(node);
                                        break;
                                }
                            }
                        }
                    }
                }

                // Filtering needs every attendance item's day range, threshold and choice, so it
                // runs only after all FormItems have been parsed.
                if (_isAbsence || _isTardy || _isAbsTardy)
                {
                    ReProcessStudentDataTable();
                }

                // Mailing labels are parsed after filtering and have no effect on which students
                // print.
                foreach (XmlNode node in root2)
                {
                    ProcessMailingLabel(node);
                }

                // get the page orientation
                string pageOrientation = "Portrait";
                // The last PageOrientation element wins and an empty one means Portrait. Only the
                // exact text Landscape rotates the pages.
                foreach (XmlNode o in root3)
                {
                    pageOrientation = (o.InnerText == "" ? "Portrait" : o.InnerText);
                }

                // DEFAULT FILE NAME
                string fn = "Attendance_Form_Letters.pdf";

                // d1 serves the empty form and the no-student cleanup; d2 collects the printed
                // letters of students who were not emailed.
                iTextSharp.text.Document d1, d2;
                // Both documents start as portrait Letter pages, 612 by 792 points.
                d1 = new Document(PageSize.LETTER);
                d2 = new Document(PageSize.LETTER);

                // GetTempFileName creates an empty temporary file and returns its path. The PDF
                // writer overwrites the file, and it is deleted after being streamed to the
                // browser.
                string tmp_dir = Path.GetTempFileName();
                if (pageOrientation == "Landscape")
                {
                    // Rotating Letter swaps its sides to 792 points wide by 612 high, which
                    // changes every GetTop result below.
                    d1.SetPageSize(PageSize.LETTER.Rotate());
                    d2.SetPageSize(PageSize.LETTER.Rotate());
                }

                d1.Open();

                // Heading strings for the cover page that lists emailed letters.
                string sf_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                string city_state_zip = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
                // The session school year Y is shown as Y-(Y+1).
                string schoolYearRange = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
                // Today's date as month/day/year, with no zero padding on month or day.
                string[] m_d_y = new string[5];
                m_d_y[0] = DateTime.Now.Date.Month.ToString();
                m_d_y[1] = "/";
                m_d_y[2] = DateTime.Now.Date.Day.ToString();
                m_d_y[3] = "/";
                m_d_y[4] = DateTime.Now.Date.Year.ToString();
                string mdy_date = String.Concat(m_d_y);

                iTextSharp.text.Rectangle ps = d1.PageSize;

                // Margins of 75 points at the top, 50 at each side and 120 at the bottom. On
                // portrait Letter (612 by 792) these give top 717, left 50, bottom 120 and right
                // 562.
                float ps_top = ps.GetTop(75);
                float ps_left = ps.GetLeft(50);
                float ps_bottom = ps.GetBottom(120);
                float ps_right = ps.GetRight(50);

                // Attendance items get a fixed box taken from the margins, not from the template's
                // position attributes, which their Process methods never read. In portrait the box
                // is Top 120, Left 50, Height 597 and Width 512, in template coordinates measured
                // down from the page top.
                if(_absences.Type == "<<AM/PM Attend - Absences>>")
                {
                    _absences.Top = (double)ps_bottom;
                    _absences.Left = (double)ps_left;
                    _absences.Height = (double)(ps_top - ps_bottom);
                    _absences.Width = (double)(ps_right - ps_left);
                }

                if (_tardies.Type == "<<AM/PM Attend - Tardies>>")
                {
                    // Same fixed box for the tardy item, set only when the template contained it.
                    _tardies.Top = (double)ps_bottom;
                    _tardies.Left = (double)ps_left;
                    _tardies.Height = (double)(ps_top - ps_bottom);
                    _tardies.Width = (double)(ps_right - ps_left);
                }

                if (_absTardies.Type == "<<AM/PM Attend - Abs/Tdy>>")
                {
                    // Same fixed box for the combined absence and tardy item.
                    _absTardies.Top = (double)ps_bottom;
                    _absTardies.Left = (double)ps_left;
                    _absTardies.Height = (double)(ps_top - ps_bottom);
                    _absTardies.Width = (double)(ps_right - ps_left);
                }
              
                // Leading is 1.2 times the point size, so 10-point text gets 12 points between
                // lines. The font directory is registered so that template font names resolve
                // through FontFactory.
                float lead = 1.2f;
                FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));
                // 2-point inset on each side of every text column.
                int hPad = 2;

                #region form via database

                if (!IsEmptyForm)
                {
                    // An empty student list, whether no one was selected or no one passed the
                    // filters, skips rendering and shows the no-match alert below.
                    if (_dtStudents.Rows.Count > 0)
                    {
                        int cntEmailSent = 0;
                        // Emailed students each get their own one-letter PDF. Their rows are
                        // marked EmailSent, so the printed file later skips them and lists them on
                        // a cover page instead.
                        if (_cb_email.Checked == true)  // build email(s) with attached form letter
                        {

                            // The sender address from the admin settings is used when it is a
                            // valid address; otherwise the reply-to text from the page becomes the
                            // sender.
                            string emailFromAddress = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
                            if (!Common_thread_safe.IsValidEmailAddress(emailFromAddress))
                            {
                                emailFromAddress = _txt_reply_to.Text;
                            }
                            foreach (DataRow row in _dtStudents.Rows)  // build email(s) with attached form letters
                            {
                            // A new document and in-memory writer for each student, oriented the
                            // same way as the printed file.
                            Document forEmail = new Document(PageSize.LETTER);
                            if (pageOrientation == "Landscape")
                            {
                                forEmail.SetPageSize(PageSize.LETTER.Rotate());
                            }
                            MemoryStream memoryStream = new MemoryStream();
                            PdfWriter emailWriter = PdfWriter.GetInstance(forEmail, memoryStream);

                            // The current-student fields must be set before rendering, because
                            // every lookup in CreateAttendaceFormLetterPDF reads them.
                            _stuRefNum = row["StuRefNum"].ToString();
                            _famRefNum = row["FamRefNum"].ToString();
                            _dbBuildingNumber = row["DbBuildingNumber"].ToString();
                            // Student name in First Last form, used only in the subject line.
                            string stuName = row["FspaceLName"].ToString();

                            forEmail.Open();
                            forEmail = CreateAttendaceFormLetterPDF(forEmail, emailWriter);
                            // CloseStream must be false before the document is closed; otherwise
                            // closing would also close memoryStream, and the attachment could not
                            // read it.
                            emailWriter.CloseStream = false;

                            forEmail.Close();

                            // Rewinds the finished PDF so that the attachment reads it from the
                            // first byte.
                            memoryStream.Position = 0;
                            string resultsMessage = "";
                            // The eight address columns come from the primary contact joined into
                            // the student query and may be empty.
                            string contactEmail1 = row["ContactEmail1"].ToString();
                            string contactEmail2 = row["ContactEmail2"].ToString();
                            string contactEmail3 = row["ContactEmail3"].ToString();
                            string contactEmail4 = row["ContactEmail4"].ToString();
                            string contactEmail5 = row["ContactEmail5"].ToString();
                            string contactEmail6 = row["ContactEmail6"].ToString();
                            string contactEmail7 = row["ContactEmail7"].ToString();
                            string contactEmail8 = row["ContactEmail8"].ToString();
                            // The subject names the student in First Last form.
                            string subjectOfEmail = "Period Attendance Form Letter - " + stuName;
                            bool isBodyHTML = true;


                            int current_user_building_number = CurrentUserSettings.GetCurrentUserSettings().UserID;
                    
                            MySql.Data.MySqlClient.MySqlConnection emailSigConnection = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                            //Get the signature for this school's email and format it for HTML
                            string signature = Common_thread_safe.GetEmailSignatureOffice(current_user_building_number, emailSigConnection);
                            // The HTML body is one fixed line followed by the office signature.
                            string signatureConstruct = "Please see attached. <br><br>" + signature;


                            MailMessage mailmessage = new MailMessage();
                            // The sender display name is looked up by the student's own building
                            // number, not the user's.
                            mailmessage.From = new MailAddress(emailFromAddress,  Common.GetSenderDisplayName(Convert.ToInt16(_dbBuildingNumber)));
                            mailmessage.ReplyToList.Add(_txt_reply_to.Text);
                            mailmessage.Subject = subjectOfEmail;
                            mailmessage.Body = signatureConstruct;
                            mailmessage.IsBodyHtml = isBodyHTML;
                            mailmessage.Priority = MailPriority.Normal;

                            // Every message carries the same attachment name,
                            // Attendance_Form_Letters.pdf.
                            Attachment pdf = new Attachment(memoryStream, fn, "application/pdf");
                            mailmessage.Attachments.Add(pdf);

                            // Nothing is sent unless at least one of the eight contact addresses
                            // is valid. In that case the row stays unmarked, and the student's
                            // letter goes into the printed file.
                            if (Common_thread_safe.IsValidEmailAddress(contactEmail1) || Common_thread_safe.IsValidEmailAddress(contactEmail2) ||
                                Common_thread_safe.IsValidEmailAddress(contactEmail3) || Common_thread_safe.IsValidEmailAddress(contactEmail4) ||
                                Common_thread_safe.IsValidEmailAddress(contactEmail5) || Common_thread_safe.IsValidEmailAddress(contactEmail6) ||
                                Common_thread_safe.IsValidEmailAddress(contactEmail7) || Common_thread_safe.IsValidEmailAddress(contactEmail8))
                            {
                                // CC entries are comma separated. Each one is validated in trimmed
                                // form but added as typed, and invalid entries are dropped without
                                // notice.
                                if (_txt_cc.Text != "")
                                {
                                    foreach (string email in _txt_cc.Text.Split(','))
                                    {
                                        string cEmail = email.ToString();
                                        if (Common_thread_safe.IsValidEmailAddress(cEmail.Trim()))
                                        {
                                            mailmessage.CC.Add(cEmail);

                                        }

                                    }
                                }
                                // BCC entries follow the same rule as CC.
                                if (_txt_bcc.Text != "")
                                {
                                    foreach (string email in _txt_bcc.Text.Split(','))
                                    {
                                        string bccEmail = email.ToString();
                                        if (Common_thread_safe.IsValidEmailAddress(bccEmail.Trim()))
                                        {
                                            mailmessage.Bcc.Add(bccEmail);
                                        }

                                    }
                                }
                                // Each valid contact address becomes a To recipient; empty or
                                // invalid ones are skipped, and at least one passes because of the
                                // test above.
                                if (Common_thread_safe.IsValidEmailAddress(contactEmail1))
                                {
                                    mailmessage.To.Add(contactEmail1);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(contactEmail2))
                                {
                                    mailmessage.To.Add(contactEmail2);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(contactEmail3))
                                {
                                    mailmessage.To.Add(contactEmail3);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(contactEmail4))
                                {
                                    mailmessage.To.Add(contactEmail4);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(contactEmail5))
                                {
                                    mailmessage.To.Add(contactEmail5);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(contactEmail6))
                                {
                                    mailmessage.To.Add(contactEmail6);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(contactEmail7))
                                {
                                    mailmessage.To.Add(contactEmail7);
                                }
                                if (Common_thread_safe.IsValidEmailAddress(contactEmail8))
                                {
                                    mailmessage.To.Add(contactEmail8);

                                }

                                // A successful send marks the row and counts it. A failed send
                                // keeps EmailSent at 0, so that student's letter is printed
                                // instead, and the error message is stored in the row's Reason
                                // column.
                                if (Common.SendEmail(mailmessage, ref resultsMessage) == true)
                                {
                                    row["EmailSent"] = 1;
                                    cntEmailSent++;
                                }
                                else
                                {
                                    row["Reason"] = resultsMessage;
                                }
                            }

                            }
                        }

                        // 8-point Arial is used for the cover page. Its descent is measured the
                        // same way as for template text but is not used further here.
                        Font contentFont = GetCurrentFont("Arial", 8, false, false, false);
                        float descent = contentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);

                        // A line separator placed 6 points below the text underlines the count
                        // paragraph.
                        iTextSharp.text.pdf.draw.VerticalPositionMark seperator = new iTextSharp.text.pdf.draw.LineSeparator();
                        seperator.Offset = -6;

                        // The printed file is written to the temporary path.
                        FileStream fs = new FileStream(tmp_dir, FileMode.Create);
                        PdfWriter pdfWriter = PdfWriter.GetInstance(d2, fs);

                        d2.Open();
                        // The cover page holds a heading, the number of letters emailed, and a
                        // table of emailed students.
                        if (_cb_email.Checked == true)
                        {
                            Paragraph title = new Paragraph(sf_name + "          " + city_state_zip + "          " + schoolYearRange + "          " + mdy_date + "          Period Attendance Form Letters (Emailed)", contentFont);
                            title.Alignment = Element.ALIGN_LEFT;
                            d2.Add(new Paragraph(title));


                            // The count covers successful sends only.
                            Paragraph p = new Paragraph("Emailed " + cntEmailSent.ToString() + " period attendance form letters.", contentFont);
                            p.Alignment = Element.ALIGN_LEFT;
                            p.Add(seperator);
                            d2.Add(new Paragraph(p));
                            d2.Add(new Paragraph("\n"));

                            // 30 grid columns with three 10-column cells per row give three equal
                            // columns without borders.
                            PdfPTable table = new PdfPTable(30);
                            table.HorizontalAlignment = Element.ALIGN_LEFT;

                            PdfPCell cellHeader1 = new PdfPCell(new Phrase("Student Name", contentFont));
                            cellHeader1.Colspan = 10;
                            cellHeader1.Border = 0;
                            table.AddCell(cellHeader1);

                            PdfPCell cellHeader2 = new PdfPCell(new Phrase("Contact Name", contentFont));
                            cellHeader2.Colspan = 10;
                            cellHeader2.Border = 0;
                            table.AddCell(cellHeader2);

                            PdfPCell cellHeader3 = new PdfPCell(new Phrase("Email Address", contentFont));
                            cellHeader3.Colspan = 10;
                            cellHeader3.Border = 0;
                            table.AddCell(cellHeader3);



                            foreach (DataRow row in _dtStudents.Rows)  // build the .pdf cover letter
                            {
                                // Only rows marked as sent are listed. Each had at least one valid
                                // address when it was sent, so the trailing semicolon removed
                                // below always exists.
                                if (Convert.ToBoolean(row["EmailSent"]) == true)
                                {
                                    string contactEmails = "";
                                    // Valid addresses are joined with semicolons in column order 1
                                    // to 8.
                                    if (Common_thread_safe.IsValidEmailAddress(row["ContactEmail1"].ToString())) { contactEmails += row["ContactEmail1"].ToString() + ";"; }
                                    if (Common_thread_safe.IsValidEmailAddress(row["ContactEmail2"].ToString())) { contactEmails += row["ContactEmail2"].ToString() + ";"; }
                                    if (Common_thread_safe.IsValidEmailAddress(row["ContactEmail3"].ToString())) { contactEmails += row["ContactEmail3"].ToString() + ";"; }
                                    if (Common_thread_safe.IsValidEmailAddress(row["ContactEmail4"].ToString())) { contactEmails += row["ContactEmail4"].ToString() + ";"; }
                                    if (Common_thread_safe.IsValidEmailAddress(row["ContactEmail5"].ToString())) { contactEmails += row["ContactEmail5"].ToString() + ";"; }
                                    if (Common_thread_safe.IsValidEmailAddress(row["ContactEmail6"].ToString())) { contactEmails += row["ContactEmail6"].ToString() + ";"; }
                                    if (Common_thread_safe.IsValidEmailAddress(row["ContactEmail7"].ToString())) { contactEmails += row["ContactEmail7"].ToString() + ";"; }
                                    if (Common_thread_safe.IsValidEmailAddress(row["ContactEmail8"].ToString())) { contactEmails += row["ContactEmail8"].ToString() + ";"; }
                                    contactEmails = contactEmails.Remove(contactEmails.Length - 1, 1);

                                    string stuNameCol = row["LFName"].ToString();
                                    // The contact name is the primary contact from the student
                                    // query, in Last, First form.
                                    string contactNameCol = row["ContactLastName"].ToString() + ", " + row["ContactFirstName"].ToString();

                                    PdfPCell cellData1 = new PdfPCell(new Phrase(stuNameCol, contentFont));
                                    cellData1.Colspan = 10;
                                    cellData1.Border = 0;
                                    table.AddCell(cellData1);

                                    PdfPCell cellData2 = new PdfPCell(new Phrase(contactNameCol, contentFont));
                                    cellData2.Colspan = 10;
                                    cellData2.Border = 0;
                                    table.AddCell(cellData2);

                                    PdfPCell cellData3 = new PdfPCell(new Phrase(contactEmails, contentFont));
                                    cellData3.Colspan = 10;
                                    cellData3.Border = 0;
                                    table.AddCell(cellData3);
                                }

                            }

                            d2.Add(table);
                            // The cover ends with a page break, so the first printed letter starts
                            // on a new page.
                            d2.NewPage();
                        }
                        // Letters not emailed, including failed sends, are appended one after
                        // another into d2 through the same writer.
                        foreach (DataRow row in _dtStudents.Rows)  // loop thru each student
                        {
                            if(Convert.ToBoolean(row["EmailSent"]) == false)
                            {
                                // The current student is set before each render, exactly as in the
                                // email loop.
                                _stuRefNum = row["StuRefNum"].ToString();
                                _famRefNum = row["FamRefNum"].ToString();
                                _dbBuildingNumber = row["DbBuildingNumber"].ToString();

                                d2.Open();

                                // The render draws the letter page and any attendance pages and
                                // returns the same document.
                                d2 = CreateAttendaceFormLetterPDF(d2, pdfWriter);

                                d2.NewPage();
                            }
                           
                        }  // End foreach

                        // Closing d2 finishes the PDF in the temporary file before it is streamed.
                        d2.Close();

                        // Streams the file as a download, deletes the temporary file, keeps the
                        // processed table in the session under TheTable, and ends the response, so
                        // no code after this point runs.
                        FileInfo downloadFile = new FileInfo(tmp_dir);
                        HttpContext.Current.Response.Clear();
                        HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + fn);
                        HttpContext.Current.Response.ContentType = "application/pdf";
                        HttpContext.Current.Response.WriteFile(downloadFile.FullName);
                        HttpContext.Current.Response.Flush();
                        downloadFile.Delete();

                        Session["TheTable"] = _dtStudents;
                        HttpContext.Current.Response.End();
                    }
                    else
                    {
                        // With no students to render, an alert is shown and the temporary file is
                        // removed; no PDF is sent.
                        ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria that needed an Attendance Form Letter printed or the form letter configuration is incomplete.'); </script>", false);

                        d1.Add(new Paragraph("."));
                        d1.Close();
                        FileInfo fi = new FileInfo(tmp_dir);
                        fi.Delete();
                    }

                }
                #endregion
                else
                {
                    // Empty form path. Only rectangles, lines, text, images and photos are drawn,
                    // once; student placeholders, contacts, labels and attendance pages are left
                    // out.
                    FileStream fs = new FileStream(tmp_dir, FileMode.Create);
                    PdfWriter pdfWriter = PdfWriter.GetInstance(d1, fs);

                    d1.Open();

                    // DirectContent draws at absolute page positions, independent of the
                    // document's flowing content.
                    iTextSharp.text.pdf.PdfContentByte cb = pdfWriter.DirectContent;

                    if (arrRectangles.Count > 0)
                    {
                        foreach (VelleLor.Rectangles r in arrRectangles)
                        {
                            // GetTop turns top-down template coordinates into PDF coordinates. For
                            // Top 100 and Height 50 on portrait Letter, the lower edge is 792 -
                            // 150 = 642 and the height is 692 - 642 = 50. The left edge is moved 1
                            // point to the left.
                            cb.Rectangle((float)r.Left - 1, ps.GetTop((float)(r.Top + r.Height)), ((float)(r.Left + r.Width) - ((float)r.Left)), ps.GetTop((float)r.Top) - ps.GetTop((float)(r.Top + r.Height)));
                            cb.Stroke();
                        }
                    }

                    if (arrLines.Count > 0)
                    {
                        foreach (VelleLor.Lines l in arrLines)
                        {
                            // Lines are drawn as filled bars one point shorter than their template
                            // height, so a height of 2 gives a 1-point bar whose bottom sits on
                            // the item's lower edge.
                            cb.Rectangle((float)l.Left, ps.GetTop((float)(l.Top + l.Height)), (float)l.Width, (float)(l.Height - 1));
                            cb.FillStroke();
                        }
                    }

                    if (arrText.Count > 0)
                    {
                        foreach (VelleLor.TextNodes t in arrText)
                        {
                            // Image and photo items are placed as pictures; all other text items
                            // are laid out as text.
                            string _type = t.Type.ToString();
                            if(_type.Equals("<<Image>>") || _type.Equals("<<Student Photo>>"))
                            {
                                //get an image here and set it to the destination on the page

                                iTextSharp.text.Image image = LoadImage(t);
                                // The image is scaled to fit the item box, keeping its
                                // proportions, and anchored at the box's lower left, shifted right
                                // by the padding.
                                image.ScaleToFit((float)t.Width, (float)t.Height);

                                image.SetAbsolutePosition((float)t.Left + hPad, ps.GetTop((float)(t.Top + t.Height)));
                                d1.Add(image);
                            }
                            else
                            {
                                string displayText = t.DisplayText;

                                // A new column for each item, so every item wraps only inside its
                                // own box.
                                ColumnText ct = new ColumnText(cb);
                                Font contentFont = GetCurrentFont(t.FontFamily, t.FontPtSize, t.FontStyleBold, t.FontStyleItalic, t.FontStyleUnderline);
                                float descent = contentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)t.FontPtSize);
                                // The text column is the item box minus 2 points on each side,
                                // with both edges offset by the font's descent for lowercase
                                // letters. Leading is 1.2 times the item's point size.
                                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)t.Left + hPad, ps.GetTop((float)(t.Top + t.Height)) - descent, ((float)(t.Left + t.Width)) - hPad, ps.GetTop((float)t.Top) - descent, lead * (float)Convert.ToDouble(t.FontPtSize), GetElementAlignment(t.FontAlignment));
                                ct.Go();
                                // A frame value of exactly Y also outlines the item box.
                                if (t.Frame == "Y")
                                {
                                    cb.Rectangle((float)t.Left, ps.GetTop((float)(t.Top + t.Height)), (float)t.Width, (float)t.Height);
                                    cb.Stroke();
                                }
                            }
                            
                        }
                    }

                    // Closing writes out the last page before the file is streamed and deleted, as
                    // in the student path.
                    d1.Close();
                    FileInfo downloadFile = new FileInfo(tmp_dir);
                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + fn);
                    HttpContext.Current.Response.ContentType = "application/pdf";
                    HttpContext.Current.Response.WriteFile(downloadFile.FullName);
                    HttpContext.Current.Response.Flush();
                    downloadFile.Delete();

                    HttpContext.Current.Response.End();

                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('Form not found. Please select an available form from the Form list in the configuration.'); </script>", false);
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('Please select a problem behavior and action for this form.'); </script>", false);
        }

    }
    /// <summary>
    /// Keeps only digit characters, so "12-3a" becomes "123"; null gives an empty string.
    /// </summary>
    protected static string SqlDigits(string value)
    {
        return value == null ? "" : new string(value.Where(char.IsDigit).ToArray());
    }
    /// <summary>
    /// Doubles backslashes and single quotes for use inside a quoted SQL literal, so it's becomes
    /// it''s; null gives an empty string.
    /// </summary>
    protected static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
    }
    /// <summary>
    /// Builds a font from a registered family name and sets bold, italic and underline together as
    /// one style mask. For example, size 12 with bold and underline gives a 12-point bold
    /// underlined font.
    /// </summary>
    protected iTextSharp.text.Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        Font currentFont = FontFactory.GetFont(currentFontName);
        currentFont.SetStyle((bold == true ? Font.BOLD : 0) | (italic == true ? Font.ITALIC : 0) | (underline == true ? Font.UNDERLINE : 0));
        currentFont.Size = (float)currentFontSize;

        return currentFont;
    }
    /// <summary>
    /// Returns the AMPMShortDesc for a numeric code from attendance table 2. An unknown code gives
    /// an empty string, and a duplicated code gives the last matching row.
    /// </summary>
    protected string GetAttendanceCode(int attCode)
    {
        string code = "";

        foreach (DataRow ampmRow in _dsAttendance.Tables[2].Rows)
        {
            if (Convert.ToInt16(ampmRow["AmPmCode"]) == attCode)
            {
                code = ampmRow["AMPMShortDesc"].ToString();
            }
        }

        return code;
    }
    /// <summary>
    /// Collects one AttendanceData entry for each day from BeginDay to EndDay inclusive where the
    /// student's attendance row qualifies under the absence choice, then fills in the short AM and
    /// PM code texts.
    /// </summary>
    protected ArrayList GetAbsenceArray(string stuRefNum)
    {
        ArrayList data = new ArrayList();

        // Days without an attendance row add nothing. GetAttendanceData already left out rows
        // whose AM and PM codes are both 0 or 5.
        for (int day = _absences.BeginDay; day <= _absences.EndDay; day++)
        {
            // Only the first matching row is tested. StuRefNum is written unquoted into the filter
            // expression, so it is compared as a number.
            DataRow[] drAtt = _dsAttendance.Tables[0].Select("DayNumber = " + day.ToString() + " AND StuRefNum = " + stuRefNum);

            if (drAtt.Length > 0)
            {
                // The entry is created before the test and added only if the day qualifies.
                AttendanceData anAtt = new AttendanceData();
                anAtt.DetailDay = day;
                anAtt.DetailDayText = GetDetailDayText(day);

                // Full days need both halves to qualify; otherwise either half is enough. For
                // example, AM code 2 with PM code 0 under Exc/Unexc counts normally but is dropped
                // when OnlyCountFullDays is Y.
                if (_absences.OnlyCountFullDays == "Y")
                {
                    // Codes 1 and 2 qualify for Exc/Unexc, 1 alone for Excused and 2 alone for
                    // Unexcused. With no choice set, no day is added.
                    switch (_absences.ExcusedChoice)
                    {
                        case "Absent Exc/Unexc":

                            if ((Convert.ToInt16(drAtt[0]["AmCode"]) == 1 || Convert.ToInt16(drAtt[0]["AmCode"]) == 2) &&
                                (Convert.ToInt16(drAtt[0]["PmCode"]) == 1 || Convert.ToInt16(drAtt[0]["PmCode"]) == 2))
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Absent Excused":

                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 1 && Convert.ToInt16(drAtt[0]["PmCode"]) == 1)
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Absent Unexcused":

                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 2 && Convert.ToInt16(drAtt[0]["PmCode"]) == 2)
                            {
                                data.Add(anAtt);
                            }

                            break;
                    }
                }
                else
                {
                    switch (_absences.ExcusedChoice)
                    {
                        case "Absent Exc/Unexc":

                            // The else-if keeps a day from being added twice when both halves
                            // match.
                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 1 || Convert.ToInt16(drAtt[0]["AmCode"]) == 2)
                            {
                                data.Add(anAtt);
                            }
                            else if (Convert.ToInt16(drAtt[0]["PmCode"]) == 1 || Convert.ToInt16(drAtt[0]["PmCode"]) == 2)
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Absent Excused":

                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 1)
                            {
                                data.Add(anAtt);
                            }
                            else if (Convert.ToInt16(drAtt[0]["PmCode"]) == 1)
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Absent Unexcused":

                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 2)
                            {
                                data.Add(anAtt);
                            }
                            else if (Convert.ToInt16(drAtt[0]["PmCode"]) == 2)
                            {
                                data.Add(anAtt);
                            }

                            break;
                    }
                }
            }
        }

        // The second pass turns numeric codes into short descriptions, and the counting methods
        // compare those texts. Each kept day therefore carries both halves' codes, including the
        // half that did not qualify.
        foreach (AttendanceData anAtt in data)
        {
            foreach (DataRow row in _dsAttendance.Tables[0].Rows)
            {
                // Matches every attendance row for the same day and student, so the last such row
                // sets the codes.
                if (anAtt.DetailDay == Convert.ToInt32(row["DayNumber"]) && stuRefNum == row["StuRefNum"].ToString())
                {
                    anAtt.AmCode = GetAttendanceCode(Convert.ToInt16(row["AmCode"]));
                    anAtt.PmCode = GetAttendanceCode(Convert.ToInt16(row["PmCode"]));
                }
            }
        }

        return data;
    }
    /// <summary>
    /// Same collection for tardies, with its own day range and choice.
    /// </summary>
    protected ArrayList GetTardyArray(string stuRefNum)
    {
        ArrayList data = new ArrayList();

        for (int day = _tardies.BeginDay; day <= _tardies.EndDay; day++)
        {
            DataRow[] drAtt = _dsAttendance.Tables[0].Select("DayNumber = " + day.ToString() + " AND StuRefNum = " + stuRefNum);

            if (drAtt.Length > 0)
            {
                AttendanceData anAtt = new AttendanceData();
                anAtt.DetailDay = day;
                anAtt.DetailDayText = GetDetailDayText(day);

                // Full days need both halves to qualify; otherwise either half is enough.
                if (_tardies.OnlyCountFullDays == "Y")
                {
                    switch (_tardies.ExcusedChoice)
                    {
                        case "Tardy Exc/Unexc":

                            // Codes 3 and 4 qualify for Exc/Unexc, 3 alone for Excused and 4 alone
                            // for Unexcused.
                            if ((Convert.ToInt16(drAtt[0]["AmCode"]) == 3 || Convert.ToInt16(drAtt[0]["AmCode"]) == 4) &&
                                (Convert.ToInt16(drAtt[0]["PmCode"]) == 3 || Convert.ToInt16(drAtt[0]["PmCode"]) == 4))
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Tardy Excused":

                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 3 && Convert.ToInt16(drAtt[0]["PmCode"]) == 3)
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Tardy Unexcused":

                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 4 && Convert.ToInt16(drAtt[0]["PmCode"]) == 4)
                            {
                                data.Add(anAtt);
                            }

                            break;
                    }
                }
                else
                {
                    switch (_tardies.ExcusedChoice)
                    {
                        case "Tardy Exc/Unexc":

                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 3 || Convert.ToInt16(drAtt[0]["AmCode"]) == 4)
                            {
                                data.Add(anAtt);
                            }
                            else if (Convert.ToInt16(drAtt[0]["PmCode"]) == 3 || Convert.ToInt16(drAtt[0]["PmCode"]) == 4)
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Tardy Excused":

                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 3)
                            {
                                data.Add(anAtt);
                            }
                            else if (Convert.ToInt16(drAtt[0]["PmCode"]) == 3)
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Tardy Unexcused":

                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 4)
                            {
                                data.Add(anAtt);
                            }
                            else if (Convert.ToInt16(drAtt[0]["PmCode"]) == 4)
                            {
                                data.Add(anAtt);
                            }

                            break;
                    }
                }
            }
        }

        // Short code texts are filled in the same way as for absences.
        foreach (AttendanceData anAtt in data)
        {
            foreach (DataRow row in _dsAttendance.Tables[0].Rows)
            {
                if (anAtt.DetailDay == Convert.ToInt32(row["DayNumber"]) && stuRefNum == row["StuRefNum"].ToString())
                {
                    anAtt.AmCode = GetAttendanceCode(Convert.ToInt16(row["AmCode"]));
                    anAtt.PmCode = GetAttendanceCode(Convert.ToInt16(row["PmCode"]));
                }
            }
        }

        return data;
    }
    /// <summary>
    /// Same collection for the combined item, where both absence and tardy codes count.
    /// </summary>
    protected ArrayList GetAbsTardyArray(string stuRefNum)
    {
        ArrayList data = new ArrayList();

        for (int day = _absTardies.BeginDay; day <= _absTardies.EndDay; day++)
        {
            DataRow[] drAtt = _dsAttendance.Tables[0].Select("DayNumber = " + day.ToString() + " AND StuRefNum = " + stuRefNum);

            if (drAtt.Length > 0)
            {
                AttendanceData anAtt = new AttendanceData();
                anAtt.DetailDay = day;
                anAtt.DetailDayText = GetDetailDayText(day);

                if (_absTardies.OnlyCountFullDays == "Y")
                {
                    switch (_absTardies.ExcusedChoice)
                    {
                        case "Abs/Tdy Exc/Unexc":

                            // Any code from 1 to 4 qualifies for Exc/Unexc, 1 or 3 for Excused,
                            // and 2 or 4 for Unexcused. The two halves may differ, so AM 1 with PM
                            // 3 is a full excused day.
                            if ((Convert.ToInt16(drAtt[0]["AmCode"]) == 1 || Convert.ToInt16(drAtt[0]["AmCode"]) == 2 || Convert.ToInt16(drAtt[0]["AmCode"]) == 3 || Convert.ToInt16(drAtt[0]["AmCode"]) == 4) &&
                                (Convert.ToInt16(drAtt[0]["PmCode"]) == 1 || Convert.ToInt16(drAtt[0]["PmCode"]) == 2 || Convert.ToInt16(drAtt[0]["PmCode"]) == 3 || Convert.ToInt16(drAtt[0]["PmCode"]) == 4))
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Abs/Tdy Excused":

                            if ((Convert.ToInt16(drAtt[0]["AmCode"]) == 1 || Convert.ToInt16(drAtt[0]["AmCode"]) == 3) &&
                                (Convert.ToInt16(drAtt[0]["PmCode"]) == 1 || Convert.ToInt16(drAtt[0]["PmCode"]) == 3))
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Abs/Tdy Unexcused":

                            if ((Convert.ToInt16(drAtt[0]["AmCode"]) == 2 || Convert.ToInt16(drAtt[0]["AmCode"]) == 4) &&
                                (Convert.ToInt16(drAtt[0]["PmCode"]) == 2 || Convert.ToInt16(drAtt[0]["PmCode"]) == 4))
                            {
                                data.Add(anAtt);
                            }

                            break;
                    }
                }
                else
                {
                    switch (_absTardies.ExcusedChoice)
                    {
                        case "Abs/Tdy Exc/Unexc":

                            // When full days are not required, one qualifying half is enough, and
                            // the else-if adds the day once.
                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 1 || Convert.ToInt16(drAtt[0]["AmCode"]) == 2 || Convert.ToInt16(drAtt[0]["AmCode"]) == 3 || Convert.ToInt16(drAtt[0]["AmCode"]) == 4)
                            {
                                data.Add(anAtt);
                            }
                            else if (Convert.ToInt16(drAtt[0]["PmCode"]) == 1 || Convert.ToInt16(drAtt[0]["PmCode"]) == 2 || Convert.ToInt16(drAtt[0]["PmCode"]) == 3 || Convert.ToInt16(drAtt[0]["PmCode"]) == 4)
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Abs/Tdy Excused":

                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 1 || Convert.ToInt16(drAtt[0]["AmCode"]) == 3)
                            {
                                data.Add(anAtt);
                            }
                            else if (Convert.ToInt16(drAtt[0]["PmCode"]) == 1 || Convert.ToInt16(drAtt[0]["PmCode"]) == 3)
                            {
                                data.Add(anAtt);
                            }

                            break;

                        case "Abs/Tdy Unexcused":

                            if (Convert.ToInt16(drAtt[0]["AmCode"]) == 2 || Convert.ToInt16(drAtt[0]["AmCode"]) == 4)
                            {
                                data.Add(anAtt);
                            }
                            else if (Convert.ToInt16(drAtt[0]["PmCode"]) == 2 || Convert.ToInt16(drAtt[0]["PmCode"]) == 4)
                            {
                                data.Add(anAtt);
                            }

                            break;
                    }
                }
            }
        }

        // Short code texts are filled in as for the other two item types.
        foreach (AttendanceData anAtt in data)
        {
            foreach (DataRow row in _dsAttendance.Tables[0].Rows)
            {
                if (anAtt.DetailDay == Convert.ToInt32(row["DayNumber"]) && stuRefNum == row["StuRefNum"].ToString())
                {
                    anAtt.AmCode = GetAttendanceCode(Convert.ToInt16(row["AmCode"]));
                    anAtt.PmCode = GetAttendanceCode(Convert.ToInt16(row["PmCode"]));
                }
            }
        }

        return data;
    }
    /// <summary>
    /// Draws one contact field in its template box, shifted by the grid slot offsets xPos and yPos,
    /// so the same layout repeats for each contact in a box.
    /// </summary>
    protected void DrawStuContactData(string theText, ColumnText ct, Font font, float descent, float leading, Rectangle pageSize, VelleLor.ContactNodes conNode, int hPad, double xPos, double yPos)
    {
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(conNode.Left + xPos) + hPad, pageSize.GetTop((float)(conNode.Top + conNode.Height + yPos)) - descent, (float)(conNode.Left + conNode.Width + xPos) - hPad, pageSize.GetTop((float)(conNode.Top + yPos)) - descent, leading, GetElementAlignment(conNode.FontAlignment));
        ct.Go();
    }
    /// <summary>
    /// Case-insensitive; anything other than right or center, including Default, gives left
    /// alignment.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        switch (fontAlignment.ToLower())
        {
            case "right":
                return Element.ALIGN_RIGHT;
            case "center":
                return Element.ALIGN_CENTER;
            default:
                return Element.ALIGN_LEFT;
        }
    }
    /// <summary>
    /// Copies position and font attributes into a Lines entry. Style flags are false only for the
    /// exact value N; any other value, including an empty one, turns them on.
    /// </summary>
    protected void ProcessLine(XmlNode node)
    {
        Lines ln = new Lines();
        foreach (XmlAttribute at in node.Attributes)
        {
            switch (at.Name)
            {
                case "top":
                    ln.Top = (Convert.ToDouble(at.Value));
                    break;
                case "left":
                    ln.Left = (Convert.ToDouble(at.Value));
                    break;
                case "height":
                    ln.Height = (Convert.ToDouble(at.Value));
                    break;
                case "width":
                    ln.Width = (Convert.ToDouble(at.Value));
                    break;
                case "fontAlignment":
                    ln.FontAlignment = at.Value;
                    break;
                case "frame":
                    ln.Frame = at.Value;
                    break;
                case "fontFamily":
                    ln.FontFamily = at.Value;
                    break;
                case "fontPtSize":
                    // The size passes through Int16, so a non-numeric value or one outside the
                    // short range throws.
                    ln.FontPtSize = Convert.ToInt32(Convert.ToInt16(at.Value));
                    break;
                case "fontStyleBold":
                    ln.FontStyleBold = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    ln.FontStyleItalic = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    ln.FontStyleUnderline = (at.Value == "N" ? false : true);
                    break;
            }
        }
        arrLines.Add(ln);
    }
    /// <summary>
    /// Same attribute reading for a rectangle, which is later outlined, not filled.
    /// </summary>
    protected void ProcessRectangle(XmlNode node)
    {
        Rectangles rect = new Rectangles();
        foreach (XmlAttribute at in node.Attributes)
        {
            switch (at.Name)
            {
                case "top":
                    rect.Top = (Convert.ToDouble(at.Value));
                    break;
                case "left":
                    rect.Left = (Convert.ToDouble(at.Value));
                    break;
                case "height":
                    rect.Height = (Convert.ToDouble(at.Value));
                    break;
                case "width":
                    rect.Width = (Convert.ToDouble(at.Value));
                    break;
                case "fontAlignment":
                    rect.FontAlignment = at.Value;
                    break;
                case "frame":
                    rect.Frame = at.Value;
                    break;
                case "fontFamily":
                    rect.FontFamily = at.Value;
                    break;
                case "fontPtSize":
                    rect.FontPtSize = Convert.ToInt32(Convert.ToInt16(at.Value));
                    break;
                case "fontStyleBold":
                    rect.FontStyleBold = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    rect.FontStyleItalic = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    rect.FontStyleUnderline = (at.Value == "N" ? false : true);
                    break;
            }
        }
        arrRectangles.Add(rect);
    }
    /// <summary>
    /// Same attribute reading for a mailing label; its text is built from contact data at render
    /// time.
    /// </summary>
    protected void ProcessMailingLabel(XmlNode node)
    {
        MailingLabel ml = new MailingLabel();
        foreach (XmlAttribute at in node.Attributes)
        {
            switch (at.Name)
            {
                case "top":
                    ml.Top = (Convert.ToDouble(at.Value));
                    break;
                case "left":
                    ml.Left = (Convert.ToDouble(at.Value));
                    break;
                case "height":
                    ml.Height = (Convert.ToDouble(at.Value));
                    break;
                case "width":
                    ml.Width = (Convert.ToDouble(at.Value));
                    break;
                case "fontAlignment":
                    ml.FontAlignment = at.Value;
                    break;
                case "frame":
                    ml.Frame = at.Value;
                    break;
                case "fontFamily":
                    ml.FontFamily = at.Value;
                    break;
                case "fontPtSize":
                    ml.FontPtSize = Convert.ToInt32(Convert.ToInt16(at.Value));
                    break;
                case "fontStyleBold":
                    ml.FontStyleBold = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    ml.FontStyleItalic = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    ml.FontStyleUnderline = (at.Value == "N" ? false : true);
                    break;
            }
        }
        arrMailingLabel.Add(ml);
    }
    /// <summary>
    /// Reads a text, image or photo item, keeping its type so the renderer can tell them apart.
    /// </summary>
    protected void ProcessText(XmlNode node)
    {
        TextNodes tn = new TextNodes();
        foreach (XmlAttribute at in node.Attributes)
        {
            switch (at.Name)
            {
                case "type":
                    tn.Type = at.Value.ToString();
                    break;

                case "top":
                    tn.Top = (Convert.ToDouble(at.Value));
                    break;
                case "left":
                    tn.Left = (Convert.ToDouble(at.Value));
                    break;
                case "height":
                    tn.Height = (Convert.ToDouble(at.Value));
                    break;
                case "width":
                    tn.Width = (Convert.ToDouble(at.Value));
                    break;
                case "fontAlignment":
                    tn.FontAlignment = (string)at.Value;
                    break;
                case "frame":
                    tn.Frame = (string)at.Value;
                    break;
                case "fontFamily":
                    tn.FontFamily = (string)at.Value;
                    break;
                case "fontPtSize":
                    tn.FontPtSize = Convert.ToInt32(Convert.ToInt16(at.Value));
                    break;
                case "fontStyleBold":
                    tn.FontStyleBold = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    tn.FontStyleItalic = (at.Value == "N" ? false : true); ;
                    break;
                case "fontStyleUnderline":
                    tn.FontStyleUnderline = (at.Value == "N" ? false : true);
                    break;
            }

        }


        // An item with no child node is not kept at all, so it draws nothing. For an image item,
        // the child text is the file name in the image library.
        XmlNode child = node.FirstChild;
        if (child != null)
        {
            tn.DisplayText = child.InnerText;
            // Escaped CR/LF and &nbsp; entities left as literal text in the stored template are
            // turned back into a newline and a space.
            tn.DisplayText = tn.DisplayText.ToString().Replace("&#x0D;&#x0A;", "\n");
            tn.DisplayText = tn.DisplayText.ToString().Replace("&nbsp;", " ");
            // Only items that have content are added to the draw list.
            arrText.Add(tn);
        }
    }
    /// <summary>
    /// The type string, such as &lt;&lt;Grade&gt;&gt;, is all that selects the value;
    /// GetDisplayText resolves it for each student.
    /// </summary>
    protected void ProcessStuInfoNodes(XmlNode node)
    {
        StuInfoNodes sin = new StuInfoNodes();
        foreach (XmlAttribute at in node.Attributes)
        {
            switch (at.Name)
            {
                case "type":
                    sin.Type = at.Value;
                    break;
                case "top":
                    sin.Top = (Convert.ToDouble(at.Value));
                    break;
                case "left":
                    sin.Left = (Convert.ToDouble(at.Value));
                    break;
                case "height":
                    sin.Height = (Convert.ToDouble(at.Value));
                    break;
                case "width":
                    sin.Width = (Convert.ToDouble(at.Value));
                    break;
                case "fontAlignment":
                    sin.FontAlignment = at.Value;
                    break;
                case "frame":
                    sin.Frame = at.Value;
                    break;
                case "fontFamily":
                    sin.FontFamily = at.Value;
                    break;
                case "fontPtSize":
                    sin.FontPtSize = Convert.ToInt32(Convert.ToInt16(at.Value));
                    break;
                case "fontStyleBold":
                    sin.FontStyleBold = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    sin.FontStyleItalic = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    sin.FontStyleUnderline = (at.Value == "N" ? false : true);
                    break;
            }
        }
        arrStuInfo.Add(sin);
    }
    /// <summary>
    /// Child items copy the group and type read so far, so ContactGroupID and ContactType must come
    /// before ContactItems in the template, or the items keep default values.
    /// </summary>
    protected void ProcessContactInfo(XmlNode node)
    {
        ContactNodes cns = new ContactNodes();
        ContactTypes ct = new ContactTypes();
        foreach (XmlNode n in node.ChildNodes)
        {
            switch (n.Name)
            {
                case "ContactGroupID":

                    cns.GroupID = Convert.ToInt16(n.InnerText);
                    ct.GroupID = Convert.ToInt16(n.InnerText);
                    break;

                case "ContactType":

                    cns.Type = (Convert.ToInt16(n.InnerText));
                    ct.Type = (Convert.ToInt16(n.InnerText));
                    break;

                case "ContactItems":

                    foreach (XmlNode childNode in n.ChildNodes)
                    {
                        ContactNodes cn = new ContactNodes();
                        cn = ProcessContactChildeNodes(childNode);
                        cn.GroupID = cns.GroupID;
                        cn.Type = cns.Type;
                        arrContacts.Add(cn);
                    }
                    break;
            }
        }
        // One ContactTypes entry is added per Contact element, even when it has no items.
        arrContactTypes.Add(ct);
    }
    /// <summary>
    /// Items typed TXT take their text from the first child. TXT, LINE and BOX keep their type
    /// word; any other type is a contact field name with any parenthesised suffix removed.
    /// </summary>
    protected ContactNodes ProcessContactChildeNodes(XmlNode xmlNode)
    {
        ContactNodes cn = new ContactNodes();
        foreach (XmlAttribute at in xmlNode.Attributes)
        {
            switch (at.Name)
            {
                case "type":
                    if (at.Value == "TXT")
                    {
                        // A TXT item without a child node would make this read fail.
                        XmlNode firstChild = xmlNode.FirstChild;
                        cn.DisplayText = firstChild.InnerText;
                    }

                    if (at.Value != "TXT" && at.Value != "LINE" && at.Value != "BOX")
                    {
                        cn.TypeDescription = GetContactTypeValue(at.Value);
                    }
                    else
                    {
                        cn.TypeDescription = at.Value;
                    }
                    break;
                case "top":
                    cn.Top = (Convert.ToDouble(at.Value));
                    break;
                case "left":
                    cn.Left = (Convert.ToDouble(at.Value));
                    break;
                case "height":
                    cn.Height = (Convert.ToDouble(at.Value));
                    break;
                case "width":
                    cn.Width = (Convert.ToDouble(at.Value));
                    break;
                case "fontAlignment":
                    cn.FontAlignment = at.Value;
                    break;
                case "frame":
                    cn.Frame = at.Value;
                    break;
                case "fontFamily":
                    cn.FontFamily = at.Value;
                    break;
                case "fontPtSize":
                    cn.FontPtSize = Convert.ToInt32(Convert.ToInt16(at.Value));
                    break;
                case "fontStyleBold":
                    cn.FontStyleBold = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    cn.FontStyleItalic = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    cn.FontStyleUnderline = (at.Value == "N" ? false : true);
                    break;
            }
        }

        return cn;
    }
    /// <summary>
    /// Returns the trimmed text before the first '(', so "Name (Contact)" gives "Name"; text
    /// without '(' is returned whole, trimmed.
    /// </summary>
    protected string GetContactTypeValue(string cv)
    {
        string[] sa1 = cv.Split('(');
        return sa1[0].Trim();
    }
    /// <summary>
    /// Loads attendance data on first use, then stores the day range, threshold, excused choice and
    /// output options from child elements, and the font settings from attributes. Position
    /// attributes are not read; the caller assigns the box.
    /// </summary>
    protected void ProcessAbsences(XmlNode node)
    {
        // Any of the three attendance items can trigger the single load, and later items reuse it.
        if (_dsAttendance.Tables.Count == 0) { GetAttendanceData(); }

        foreach (XmlNode n in node.ChildNodes)
        {
            switch (n.Name)
            {
                case "BeginDay":
                    // Day numbers index the DayNames table and bound the loop in GetAbsenceArray.
                    _absences.BeginDay = Convert.ToInt32(n.InnerText);
                    break;
                case "EndDay":
                    _absences.EndDay = Convert.ToInt32(n.InnerText);
                    break;
                case "LessGreaterChoice":
                    // The threshold element's first child name (EQ, LT or GT) is the comparison
                    // and its text is the value, so <GT>3</GT> means 3 or more.
                    _absences.LessGreaterChoice = n.FirstChild.Name;
                    _absences.LessGreaterValue = Convert.ToDouble(n.FirstChild.InnerText);
                    break;
                case "ExcusedChoice":
                    // Exc and Unex map to the excused or unexcused label; any other text selects
                    // both. The label is also printed in the summary line.
                    switch (n.InnerText)
                    {
                        case "Exc":
                            _absences.ExcusedChoice = "Absent Excused";
                            break;
                        case "Unex":
                            _absences.ExcusedChoice = "Absent Unexcused";
                            break;
                        default:
                            _absences.ExcusedChoice = "Absent Exc/Unexc";
                            break;
                    }
                    break;
                // Y in IncludeDetail or IncludeSummary turns on that part of the attendance page;
                // any other value leaves it out.
                case "IncludeDetail":
                    _absences.IncludeDetail = n.InnerText;
                    break;
                case "IncludeSummary":
                    _absences.IncludeSummary = n.InnerText;
                    break;
                case "OnlyCountFullDays":
                    _absences.OnlyCountFullDays = n.InnerText;
                    break;
            }
        }

        // Only the type and font attributes are taken; the Type value later marks this item as
        // present for rendering.
        foreach (XmlAttribute at in node.Attributes)
        {
            switch (at.Name)
            {
                case "type":
                    _absences.Type = at.Value;
                    break;

                case "fontAlignment":
                    _absences.FontAlignment = at.Value;
                    break;
                case "frame":
                    _absences.Frame = at.Value;
                    break;
                case "fontFamily":
                    _absences.FontFamily = at.Value;
                    break;
                case "fontPtSize":
                    _absences.FontPtSize = Convert.ToInt32(Convert.ToInt16(at.Value));
                    break;
                case "fontStyleBold":
                    _absences.FontStyleBold = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    _absences.FontStyleItalic = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    _absences.FontStyleUnderline = (at.Value == "N" ? false : true);
                    break;
            }
        }
    }
    /// <summary>
    /// Reads each child's text as an integer, in document order; a non-numeric child throws.
    /// </summary>
    protected ArrayList GetReasons(XmlNode xmln)
    {
        ArrayList reasons = new ArrayList();

        foreach (XmlNode n in xmln.ChildNodes)
        {
            reasons.Add(Convert.ToInt32(n.InnerText));
        }

        return reasons;
    }
    /// <summary>
    /// Same reading for the tardy item, with tardy labels for the choice.
    /// </summary>
    protected void ProcessTardies(XmlNode node)
    {
        if (_dsAttendance.Tables.Count == 0) { GetAttendanceData(); }

        foreach (XmlNode n in node.ChildNodes)
        {
            switch (n.Name)
            {
                case "BeginDay":
                    _tardies.BeginDay = Convert.ToInt32(n.InnerText);
                    break;
                case "EndDay":
                    _tardies.EndDay = Convert.ToInt32(n.InnerText);
                    break;
                case "LessGreaterChoice":
                    _tardies.LessGreaterChoice = n.FirstChild.Name;
                    _tardies.LessGreaterValue = Convert.ToDouble(n.FirstChild.InnerText);
                    break;
                case "ExcusedChoice":
                    switch (n.InnerText)
                    {
                        case "Exc":
                            _tardies.ExcusedChoice = "Tardy Excused";
                            break;
                        case "Unex":
                            _tardies.ExcusedChoice = "Tardy Unexcused";
                            break;
                        default:
                            _tardies.ExcusedChoice = "Tardy Exc/Unexc";
                            break;
                    }
                    break;
                case "IncludeDetail":
                    _tardies.IncludeDetail = n.InnerText;
                    break;
                case "IncludeSummary":
                    _tardies.IncludeSummary = n.InnerText;
                    break;
                case "OnlyCountFullDays":
                    _tardies.OnlyCountFullDays = n.InnerText;
                    break;
            }
        }

        foreach (XmlAttribute at in node.Attributes)
        {
            switch (at.Name)
            {
                case "type":
                    _tardies.Type = at.Value;
                    break;

                case "fontAlignment":
                    _tardies.FontAlignment = at.Value;
                    break;
                case "frame":
                    _tardies.Frame = at.Value;
                    break;
                case "fontFamily":
                    _tardies.FontFamily = at.Value;
                    break;
                case "fontPtSize":
                    _tardies.FontPtSize = Convert.ToInt32(Convert.ToInt16(at.Value));
                    break;
                case "fontStyleBold":
                    _tardies.FontStyleBold = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    _tardies.FontStyleItalic = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    _tardies.FontStyleUnderline = (at.Value == "N" ? false : true);
                    break;
            }
        }
    }
    /// <summary>
    /// Same reading for the combined item, with Abs/Tdy labels for the choice.
    /// </summary>
    protected void ProcessAbsTardies(XmlNode node)
    {
        if (_dsAttendance.Tables.Count == 0) { GetAttendanceData(); }

        foreach (XmlNode n in node.ChildNodes)
        {
            switch (n.Name)
            {
                case "BeginDay":
                    _absTardies.BeginDay = Convert.ToInt32(n.InnerText);
                    break;
                case "EndDay":
                    _absTardies.EndDay = Convert.ToInt32(n.InnerText);
                    break;
                case "LessGreaterChoice":
                    _absTardies.LessGreaterChoice = n.FirstChild.Name;
                    _absTardies.LessGreaterValue = Convert.ToDouble(n.FirstChild.InnerText);
                    break;
                case "ExcusedChoice":
                    switch (n.InnerText)
                    {
                        case "Exc":
                            _absTardies.ExcusedChoice = "Abs/Tdy Excused";
                            break;
                        case "Unex":
                            _absTardies.ExcusedChoice = "Abs/Tdy Unexcused";
                            break;
                        default:
                            _absTardies.ExcusedChoice = "Abs/Tdy Exc/Unexc";
                            break;
                    }
                    break;
                case "IncludeDetail":
                    _absTardies.IncludeDetail = n.InnerText;
                    break;
                case "IncludeSummary":
                    _absTardies.IncludeSummary = n.InnerText;
                    break;
                case "OnlyCountFullDays":
                    _absTardies.OnlyCountFullDays = n.InnerText;
                    break;
            }
        }

        foreach (XmlAttribute at in node.Attributes)
        {
            switch (at.Name)
            {
                case "type":
                    _absTardies.Type = at.Value;
                    break;

                case "fontAlignment":
                    _absTardies.FontAlignment = at.Value;
                    break;
                case "frame":
                    _absTardies.Frame = at.Value;
                    break;
                case "fontFamily":
                    _absTardies.FontFamily = at.Value;
                    break;
                case "fontPtSize":
                    _absTardies.FontPtSize = Convert.ToInt32(Convert.ToInt16(at.Value));
                    break;
                case "fontStyleBold":
                    _absTardies.FontStyleBold = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleItalic":
                    _absTardies.FontStyleItalic = (at.Value == "N" ? false : true);
                    break;
                case "fontStyleUnderline":
                    _absTardies.FontStyleUnderline = (at.Value == "N" ? false : true);
                    break;
            }
        }
    }
    /// <summary>
    /// Runs three queries into one data set, in table order attendance, day names, AM/PM codes.
    /// Attendance rows are limited to those with at least one half-day code outside 0 and 5.
    /// </summary>
    protected void GetAttendanceData()
    {
        string attendance_table = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string daynames_table = SqlTableDefinitions.GetAYearTablename("DayNames");
        string attampmcodes_table = "static_attendanceampmcodes";

        string cmd_attendance = "SELECT * FROM " + attendance_table + " WHERE AmCode NOT IN (0,5) OR PmCode NOT IN (0,5);";
        string cmd_daynames = "SELECT * FROM " + daynames_table + ";";
        string cmd_attampmcodes = "SELECT * FROM " + attampmcodes_table + ";";

        string[] commands = new string[3];
        string[] tables = new string[3];

        commands[0] = cmd_attendance;
        commands[1] = cmd_daynames;
        commands[2] = cmd_attampmcodes;

        tables[0] = attendance_table;
        tables[1] = daynames_table;
        tables[2] = attampmcodes_table;

        _dsAttendance = DataAccess.RunSqlQuerywithDataSet(commands, tables);
    }
    /// <summary>
    /// Builds the student query from the selection filter, a state-specific language join, advisor,
    /// lunch, kindergarten group and primary contact data, plus a zero EmailSent column that the
    /// email step sets.
    /// </summary>
    protected DataTable GetMasterStudentTable()
    {
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string kindergartengroup_table = "static_kindergartengroups";
        string sti_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string l1_table = "static_languages_nces";
        string l2_table = "static_languages_iso";
        string l3_table = "static_languages_mn";
        string studentContactOtherTable = "StuContactRefOther";
        string sl_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string StudentContactRefTable = "StuContactRef";
        string contactsTable = "Contacts";
        string sqlFilter, orderBy;

        // The filter starts with AND, so it is appended directly after the building condition.
        GetSQLFilter(out sqlFilter, out orderBy);

        string languageStatement = "";
        string languageColumns = "";

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Iowa and Minnesota use their own language tables, and Minnesota rows must be valid for
        // the school year; every other state uses the national codes table. All three use the
        // alias s3 and expose PriL_Num and PriL_Txt.
        switch (Lic_Specs.CurrentBuildingSpecs().lic_State)
        {
            case "IA":
                languageStatement = " LEFT JOIN " + l2_table + " s3 ON s.LanguageISO = s3.LanguageCodeISO ";
                languageColumns = " ,s3.LanguageCodeISO AS PriL_Num, s3.LanguageNameISO AS PriL_Txt ";
                break;
            case "MN":
                languageStatement = " LEFT JOIN " + l3_table + " s3  ON s.LanguageMN = s3.LanguageCodeMN " +
                        " AND (s3.StartYearAsOfFall IS NULL OR s3.StartYearAsOfFall <= " + schoolYear.ToString() + ") " +
                        " AND (s3.EndYearAsOfFall IS NULL OR s3.EndYearAsOfFall >= " + schoolYear.ToString() + ") ";
                languageColumns = " ,s3.LanguageCodeMN AS PriL_Num, s3.LanguageNameMN AS PriL_Txt ";
                break;
            default:
                languageStatement = " LEFT JOIN " + l1_table + " s3 ON s.LanguageNCES = s3.LanguageCodeNCES ";
                languageColumns = " ,s3.LanguageCodeNCES AS PriL_Num, s3.LanguageNameNCES AS PriL_Txt ";
                break;
        }

        string WHEREschoolnumstatement = "";
        // A district login selects students from every building; otherwise only the current
        // building's students are selected.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            WHEREschoolnumstatement = "s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }
        else
        {
            WHEREschoolnumstatement = " 1=1 ";
        }

        // Pick a primary (or one of the two primaries) for each student
        string conReferenceNumbers = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + students_table + " s2 JOIN " + StudentContactRefTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + contactsTable + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // The State ID column expression depends on the building specs stored in the session.
        string customStateID = DalmeVia.Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[]) HttpContext.Current.Session["Specs"]);

        // The contact subquery is left joined, so students without a qualifying contact still
        // appear, with FamRefNum and FamilyNumber 0 and empty contact fields. A student with two
        // qualifying contacts appears once per contact.
        return DataAccess.RunSqlQuerywithDataTable("SELECT " +
                " IFNULL(scr.FamRefNum, 0) AS FamRefNum , " + 
                " IFNULL(scr.FamilyNumber, 0) AS FamilyNumber , " +
                " s.StuRefNum, " +
                " DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, " +
                " s.BuildingNumber AS Building, " +
                " s.DbBuildingNumber , " +
                " s.BusNumber AS Bus , " +
                " s.LockerNumber as Locker, " +
                " s.LockerCombination AS Combination, " +
                " s.Grade, " +
                " CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , " +
                " CONCAT(s.FirstName, ' ', s.LastName) AS FspaceLName , " +
                " IFNULL(s.FirstName, '') AS FName , " +
                " CONCAT(s.LastName, ', ', s.FirstName) AS LFName , " +
                " CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS LFMName , " +
                " IFNULL(s.LastName, '') AS LName , " +
                " IFNULL(s.MiddleName, '') AS MName , " +
                " CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, ''), ' ', IFNULL(s.LegalSuffixName, '')) AS LegalName , " +
                " scro.MarssAlternateID AS ID, " +
                " s.StudentID AS StudentID, " +
                " s.ResidentStatus AS ResidentStatus, " +
                " s.Gender AS Sex, " +
                " s.SocialSecurityNumber AS SSN , " +
                " s.Transported AS Transported," +
                " " + customStateID + " AS StateID, " +
                " s.Race AS Ethnicity, " +
                " s.County, " +
                " s.ResidentDistrict AS ResidentDist , " +
                " t.Teacher AS Advisor, " +
                " t.Email AS AdvisorEmail " + languageColumns + ", " +
                " scro.Comments AS Comment, " +
                " Date_Format(scro.GraduationDate, '%m/%d/%Y') AS GradDate, " +
                " scro.BirthCountry AS BirthCountry, " +
                " scro.Birthplace AS Birthplace , " +
                " DATE_FORMAT(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDtDist, " +
                " Date_Format(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDtSch, " +
                " scro.LastSchoolAttended AS LastSchAttend , " +
                " (CASE WHEN scro.EthnicityIndian = 2 THEN 'Y' WHEN scro.EthnicityIndian = 1 THEN 'N' ELSE '' END) AS AmInd , " +
                " (CASE WHEN scro.EthnicityAsian = 2 THEN 'Y' WHEN scro.EthnicityAsian = 1 THEN 'N' ELSE '' END) AS Asian , " +
                " (CASE WHEN scro.EthnicityBlack = 2 THEN 'Y' WHEN scro.EthnicityBlack = 1 THEN 'N' ELSE '' END) AS Black , " +
                " (CASE WHEN scro.EthnicityPacificIslander = 2 THEN 'Y' WHEN scro.EthnicityPacificIslander = 1 THEN 'N' ELSE '' END) AS PacIsl , " +
                " (CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' WHEN scro.EthnicityHispanic = 1 THEN 'N' ELSE '' END) AS Hisp , " +
                " (CASE WHEN scro.EthnicityWhite = 2 THEN 'Y' WHEN scro.EthnicityWhite = 1 THEN 'N' ELSE '' END) AS White , " +
                " (CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' " +
                " WHEN sl.LunchStatus = 'R' THEN 'Reduced' " +
                " WHEN sl.LunchStatus = 'F' THEN 'Free' " +
                " ELSE 'Paid' " +
                " END) AS LunchStatus , " +
                " scr.FirstName AS ContactFirstName , " +
                " scr.LastName AS ContactLastName , " +
                " scr.Email AS ContactEmail1 , " +
                " scr.Email2 AS ContactEmail2 , " +
                " scr.Email3 AS ContactEmail3 , " +
                " scr.Email4 AS ContactEmail4 , " +
                " scr.Email5 AS ContactEmail5 , " +
                " scr.Email6 AS ContactEmail6 , " +
                " scr.Email7 AS ContactEmail7 , " +
                " scr.Email8 AS ContactEmail8 , 0 AS EmailSent, " +
                " s.PhotoFilePath " +
                " FROM " + students_table + " s " +
                " LEFT JOIN " + sti_table + " t ON s.Homeroom = t.TeacherNumber " +
                languageStatement +
                " LEFT JOIN " + studentContactOtherTable + " scro ON s.StuRefNum = scro.StuRefNum " +
                " LEFT JOIN " + kindergartengroup_table + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                " LEFT JOIN " + sl_table + " sl ON s.StuRefNum = sl.StuRefNum " +
                " LEFT JOIN (" + conReferenceNumbers + ") scr ON s.StuRefNum = scr.StuRefNum " +
                " WHERE " + WHEREschoolnumstatement + " " + sqlFilter + orderBy);
    }
    /// <summary>
    /// Builds the filter tail and ORDER BY from the selection radio: S is a student ID range, R the
    /// IDs in the list box, G a grade range, and A a homeroom range. An unknown selection leaves
    /// both strings empty.
    /// </summary>
    protected void GetSQLFilter(out string SQLFilter, out string OrderBy)
    {
        string _selection = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;
        SQLFilter = "";
        OrderBy = "";

        switch (_selection)
        {
            case "S":

                string student_id_from = ((TextBox)cph.FindControl("txt_student_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_from")).Text.Trim();
                string student_id_to = ((TextBox)cph.FindControl("txt_student_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_to")).Text.Trim();
                // Both ends of the range keep only digits. Members in grade 98 and students not
                // included in attendance are left out.
                SQLFilter = "AND s.StudentID BETWEEN " + SqlDigits(student_id_from) + " AND " + SqlDigits(student_id_to) + " AND s.IsMember = 1 AND s.Grade != 98 AND s.IncludeInAttendance = 1 ";
                OrderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;

            case "R":

                string student_id = "";
                string student_ids = "";
                ListBox lb_id = (ListBox)cph.FindControl("lbox_student_sub");

                if (lb_id.Items.Count > 0)
                {
                    for (int i = 0; i < lb_id.Items.Count; i++)
                    {
                        // Each listed ID keeps only its digits and is joined with commas; the last
                        // comma is removed below.
                        student_id = SqlDigits(lb_id.Items[i].Value);
                        student_ids = student_ids + student_id + ",";
                    }
                }
                student_ids = student_ids.Remove(student_ids.Length - 1, 1);
                SQLFilter = "AND s.StudentID IN (" + student_ids + ") ";
                // FIND_IN_SET keeps students in the order their IDs were listed.
                OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + student_ids + "');";
                break;

            case "G":

                string grade_from = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
                string grade_to = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;
                SQLFilter = "AND s.IsMember = 1 AND s.IncludeInAttendance = 1 ";

                bool is_kindergarten = false;
                // Kindergarten values are K followed by a group digit, with group 0 treated as the
                // last group. K2 to K0 selects group 0 or groups 2 to 6; K2 to K4 selects groups 2
                // to 4.
                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    string kgFrom = grade_from.Substring(1, 1);
                    string kgTo = grade_to.Substring(1, 1);

                    if ((kgFrom != "0") && (kgTo == "0"))
                    {
                        SQLFilter = SQLFilter + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kgFrom + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        SQLFilter = SQLFilter + "AND s.KindergartenGroup BETWEEN " + kgFrom + " AND " + kgTo + " AND s.Grade = 0 ";
                    }

                    is_kindergarten = true;

                }
                else if (grade_from.Contains("K") && !grade_to.Contains("K"))
                {
                    // From a kindergarten group to a numbered grade, such as K3 to 5, the filter
                    // selects groups 3 to 6 and group 0 in grade 0, plus grades 1 to 5. Starting
                    // from K0 adds only group 0.
                    string kgFrom = grade_from.Substring(1, 1);

                    if (kgFrom != "0")
                    {
                        SQLFilter = SQLFilter + "AND (((s.KindergartenGroup BETWEEN " + kgFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }
                    else
                    {
                        SQLFilter = SQLFilter + "AND ((s.KindergartenGroup = " + kgFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }
                    is_kindergarten = true;
                }
                else
                {
                    // Plain numeric grades form an inclusive range on s.Grade.
                    SQLFilter = SQLFilter + "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
                    is_kindergarten = false;
                }

                if (is_kindergarten == true)
                {
                    // Orders group 0 after groups 1 to 6 within grade 0, and removes apostrophes
                    // from last names before sorting.
                    OrderBy = "ORDER BY s.Grade, FIND_IN_SET(s.KindergartenGroup, '1,2,3,4,5,6,0'), REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                }
                else
                {
                    OrderBy = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                }

                break;

            case "A":

                string advisor_from = ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim();
                string advisor_to = ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim();
                // Homeroom bounds keep only digits; students are ordered by homeroom, then by
                // name.
                SQLFilter = "AND s.Homeroom BETWEEN " + SqlDigits(advisor_from) + " AND " + SqlDigits(advisor_to) + " AND s.IsMember = 1 AND s.IncludeInAttendance = 1 ";
                OrderBy = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }
    }
    /// <summary>
    /// Maps a placeholder type to text for the current student. &lt;&lt;Custom Field N&gt;&gt; is
    /// reduced to N and looked up. Unknown types give an empty string.
    /// </summary>
    protected string GetDisplayText(string nodeType)
    {
        int customFieldNum = 0;
        if (nodeType.IndexOf("<<Custom Field ") == 0)
        {
            nodeType = nodeType.Replace("<<Custom Field ", "");
            nodeType = nodeType.Replace(">>", "");
            try
            {
                // A non-numeric N raises an alert and falls back to field 0, which normally
                // matches nothing.
                customFieldNum = Convert.ToInt32(nodeType);
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterClientScriptBlock((System.Web.HttpContext.Current.Handler as Page), typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            }
            nodeType = "<<Custom Field>>";
        }

        string displayString = "";

        switch (nodeType)
        {
            case "<<Current Date>>":
                // The current date is shown in the server's short date format.
                displayString = DateTime.Now.ToShortDateString();
                break;
            case "<<School Year>>":
                displayString = Common.GetTwoPartSchoolYear();
                break;
            case "<<Student ID>>":
                displayString = GetDisplayString("StudentID");
                break;
            case "<<Name (First Last)>>":
                displayString = GetDisplayString("FspaceLName");
                break;
            case "<<Name (First)>>":
                displayString = GetDisplayString("FName");
                break;
            case "<<Name (L,F)>>":
                displayString = GetDisplayString("LFName");
                break;
            case "<<Name (L,FM)>>":
                displayString = GetDisplayString("LFMName");
                break;
            case "<<Name (Last)>>":
                displayString = GetDisplayString("LName");
                break;
            case "<<Name (Middle)>>":
                displayString = GetDisplayString("MName");
                break;
            case "<<Legal Name>>":
                // The legal name is left blank when the user's SensitivePriv equals 3.
                if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv != 3)
                {
                    displayString = GetDisplayString("LegalName");
                }
                else { displayString = ""; }
                break;

            case "<<Grade>>":
                displayString = GetDisplayString("GradeName");
                break;
            case "<<Sex>>":
                displayString = GetDisplayString("Sex");
                break;
            case "<<Locker>>":
                displayString = GetDisplayString("Locker");
                break;
            case "<<Combination>>":
                displayString = GetDisplayString("Combination");
                break;
            case "<<Bus #>>":
                displayString = GetDisplayString("Bus");
                break;
            case "<<Birth Date>>":
                displayString = GetDisplayString("BirthDate");
                break;
            case "<<Birthplace>>":
                displayString = GetDisplayString("Birthplace");
                break;
            case "<<Birth Country>>":
                displayString = GetDisplayString("BirthCountry");
                break;
            case "<<Last Sch Attend>>":
                displayString = GetDisplayString("LastSchAttend");
                break;
            case "<<Entry Date District>>":
                displayString = GetDisplayString("EntryDtDist");
                break;
            case "<<Entry Date School>>":
                displayString = GetDisplayString("EntryDtSch");
                break;
            case "<<Soc Sec #>>":
                displayString = GetDisplayString("SSN");
                break;
            case "<<ID #>>":
                displayString = GetDisplayString("ID");
                break;
            case "<<State ID>>":
                displayString = GetDisplayString("StateID");
                break;
            case "<<Building #>>":
                displayString = GetDisplayString("Building");
                break;
            case "<<Resident Dist>>":
                // For Iowa buildings the resident district and county come from the newest
                // enrollment history row rather than from the student table.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    displayString = GetIowaEnrollmentHistory("ResidentDistrict");
                }
                else
                {
                    displayString = GetDisplayString("ResidentDist");
                }
                break;
            case "<<Advisor>>":
                displayString = GetDisplayString("Advisor");
                break;
            case "<<Advisor Email>>":
                displayString = GetDisplayString("AdvisorEmail");
                break;
            case "<<County>>":
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    displayString = GetIowaEnrollmentHistory("ResidentCounty");
                }
                else
                {
                    displayString = GetDisplayString("County");
                }
                break;
            case "<<Resident>>":
                displayString = GetDisplayString("ResidentStatus");
                break;
            case "<<Transported>>":
                displayString = GetDisplayString("Transported");
                break;
            case "<<Hispanic-Latino>>":
                displayString = GetDisplayString("Hisp");
                break;
            case "<<Am Indian - Alaskan>>":
                displayString = GetDisplayString("AmInd");
                break;
            case "<<Asian>>":
                displayString = GetDisplayString("Asian");
                break;
            case "<<Black - Afr Am>>":
                displayString = GetDisplayString("Black");
                break;
            case "<<Hawaiian - Pacif Isl>>":
                displayString = GetDisplayString("PacIsl");
                break;
            case "<<White>>":
                displayString = GetDisplayString("White");
                break;
            case "<<Ethnicity>>":
                displayString = GetDisplayString("Ethnicity");
                break;
            case "<<Prim Lang (Num)>>":
                displayString = GetDisplayString("PriL_Num");
                break;
            case "<<Prim Lang (Alpha)>>":
                displayString = GetDisplayString("PriL_Txt");
                break;
            case "<<Home Lang (Num)>>":
                displayString = GetDisplayString("PriL_Num");
                break;
            case "<<Home Lang (Alpha)>>":
                displayString = GetDisplayString("PriL_Txt");
                break;
            case "<<Comment>>":
                displayString = GetDisplayString("Comment");
                break;
            case "<<Graduation Date>>":
                displayString = GetDisplayString("GradDate");
                break;
            case "<<Lunch Status>>":
                displayString = GetDisplayString("LunchStatus");
                break;
            case "<<Siblings>>":
                // Sibling and health placeholders load their data sets on first use and reuse them
                // for later students.
                displayString = GetSiblings();
                break;
            case "<<Last Physical Date>>":
                displayString = GetHealthHistory("HHLastPhys");
                break;
            case "<<Last Par Permission Date>>":
                displayString = GetHealthHistory("HHLastParPermiss");
                break;
            case "<<Health Hist - Conditions>":
                displayString = GetHealthHistory("HHConditions");
                break;
            case "<<Health Hist - Insurance>>":
                displayString = GetHealthHistory("HHInsurance");
                break;
            case "<<Health Hist - Med Em Plan>>":
                displayString = GetHealthHistory("HHMedEmPlan");
                break;
            case "<<Health Hist - Medicines>>":
                displayString = GetHealthHistory("HHMedicines");
                break;
            case "<<Custom Field>>":
                displayString = GetCustomField(customFieldNum);
                break;
            default:
                displayString = "";
                break;
        }

        return displayString;
    }
    /// <summary>
    /// Loads the building's custom field data once, then returns DataField from the last row
    /// matching this student and field number, or empty.
    /// </summary>
    protected string GetCustomField(int fieldNum)
    {
        string data = "";
        if (_dsCustomStuData.Tables.Count == 0)
        {
            string customData_table = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
            string StudentCustomData_query_string = "SELECT * FROM " + customData_table + ";";

            string[] TableNames = new string[1];
            string[] SQLString = new string[1];

            SQLString[0] = StudentCustomData_query_string;
            TableNames[0] = customData_table;

            _dsCustomStuData = DataAccess.RunSqlQuerywithDataSet(SQLString, TableNames);
        }
        foreach (DataRow row in _dsCustomStuData.Tables[0].Rows)
        {
            if (row["StuRefNum"].ToString() == _stuRefNum && Convert.ToInt32(row["CustomFieldNum"]) == fieldNum)
            {
                data = row["DataField"].ToString();
            }
        }
        return data;
    }
    /// <summary>
    /// Loads three health tables once, in the order history, codes, subselections, then dispatches
    /// by category. Last physical and last permission return the latest date of their record type.
    /// </summary>
    protected string GetHealthHistory(string hCategory)
    {
        string data = "";
        if (_dsHealth.Tables.Count == 0)
        {
            string healthhistory_table = "HealthHistory";
            string healthhistorycodes_table = "static_healthhistorycodes";
            string healthhistorysubselections_table = "static_healthhistorysubselections";

            string cmd_healthhistory = "SELECT * FROM " + healthhistory_table + ";";
            string cmd_healthhistorycodes = "SELECT * FROM " + healthhistorycodes_table + ";";
            string cmd_healthhistorysubselections = "SELECT * FROM " + healthhistorysubselections_table + ";";

            string[] commands = new string[3];
            string[] tables = new string[3];

            commands[0] = cmd_healthhistory;
            commands[1] = cmd_healthhistorycodes;
            commands[2] = cmd_healthhistorysubselections;

            tables[0] = healthhistory_table;
            tables[1] = healthhistorycodes_table;
            tables[2] = healthhistorysubselections_table;

            _dsHealth = DataAccess.RunSqlQuerywithDataSet(commands, tables);
        }

        switch (hCategory)
        {
            case "HHLastPhys":
                data = GetHealthDate("8");
                break;
            case "HHLastParPermiss":
                data = GetHealthDate("13");
                break;
            case "HHConditions":
                data = GetHealthConditions();
                break;
            case "HHInsurance":
                data = GetHHInsurance();
                break;
            case "HHMedEmPlan":
                data = GetHHEmMedicalPlan();
                break;
            case "HHMedicines":
                data = GetHHMedicines();
                break;
        }
        return data;
    }
    /// <summary>
    /// Joins descriptions with ", " and trims the final separator; the result is empty when nothing
    /// matched.
    /// </summary>
    protected string GetHealthConditions()
    {
        string data = "";

        foreach (DataRow row in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == row["StuRefNum"].ToString() && row["RecordType"].ToString() == "21")
            {
                foreach (DataRow r in _dsHealth.Tables[1].Rows)
                {
                    if (r["RecordType"].ToString() == "21")
                    {
                        data = data + r["HealthCodeDescription"].ToString() + ", ";
                    }
                }
            }
        }
        if (data != "")
            data = data.Remove(data.Length - 2, 2);

        return data;
    }
    /// <summary>
    /// Returns the Comment of the last matching insurance record, or empty.
    /// </summary>
    protected string GetHHInsurance()
    {
        string data = "";

        foreach (DataRow row in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == row["StuRefNum"].ToString() && row["RecordType"].ToString() == "19")
            {
                data = row["Comment"].ToString();
            }
        }

        return data;
    }
    /// <summary>
    /// Returns the Comment of the last matching emergency plan record, or empty.
    /// </summary>
    protected string GetHHEmMedicalPlan()
    {
        string data = "";

        foreach (DataRow row in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == row["StuRefNum"].ToString() && row["RecordType"].ToString() == "15")
            {
                data = row["Comment"].ToString();
            }
        }

        return data;
    }
    /// <summary>
    /// Joins the Comment of every matching medicine record with ", " and trims the last separator.
    /// </summary>
    protected string GetHHMedicines()
    {
        string data = "";

        foreach (DataRow row in _dsHealth.Tables[0].Rows)
        {
            if (_stuRefNum == row["StuRefNum"].ToString() && row["RecordType"].ToString() == "22")
            {
                data = data + row["Comment"].ToString() + ", ";
            }
        }
        if (data != "")
            data = data.Remove(data.Length - 2, 2);

        return data;
    }
    /// <summary>
    /// Finds the latest date among the student's records of the given type. MinValue marks that
    /// none was found, which gives an empty string.
    /// </summary>
    protected string GetHealthDate(string recType)
    {
        string hDate = "";
        DateTime ihDate = new DateTime(DateTime.MinValue.Ticks);

        foreach (DataRow row in _dsHealth.Tables[0].Rows)
        {
            DateTime ltDate;
            if (row["StuRefNum"].ToString() == _stuRefNum && row["RecordType"].ToString() == recType)
            {
                ltDate = Convert.ToDateTime(row["Date"]);
                // A later date replaces the kept one, so the order of rows does not matter.
                if (DateTime.Compare(ihDate, ltDate) < 0)
                {
                    ihDate = ltDate;
                }
            }
        }

        if (ihDate != DateTime.MinValue)
        {
            hDate = ihDate.ToShortDateString();
        }

        return hDate;
    }
    /// <summary>
    /// Builds a newline-separated list of the current student's siblings, meaning other students
    /// linked to the same families through record type 1.
    /// </summary>
    protected string GetSiblings()
    {
        string sib = "";

        string srn = "";
        ArrayList al1 = new ArrayList();
        ArrayList al2 = new ArrayList();


        // Collects the families linked to this student with record type 1. A FamRefNum equal to
        // the previous one is not added again, but a repeat that is not adjacent is.
        foreach (DataRow row in _dsContacts.Tables[0].Rows)
        {
            if (row["StuRefNum"].ToString() == _stuRefNum && row["RecordType"].ToString() == "1" && row["FamRefNum"].ToString() != srn)
            {
                srn = row["FamRefNum"].ToString();
                al1.Add(srn);
            }
        }

        // Collects other students linked to any of those families with record type 1, each added
        // once.
        foreach (string s in al1)
        {
            foreach (DataRow row in _dsContacts.Tables[0].Rows)
            {
                if (s == row["FamRefNum"].ToString() && row["RecordType"].ToString() == "1" && row["StuRefNum"].ToString() != _stuRefNum)
                {
                    if (al2.Count == 0)
                    {
                        al2.Add(row["StuRefNum"].ToString());
                    }
                    else
                    {
                        bool inArray = false;

                        foreach (string st in al2)
                        {
                            if (st == row["StuRefNum"].ToString())
                            {
                                inArray = true;
                            }
                        }

                        if (!inArray)
                        {
                            al2.Add(row["StuRefNum"].ToString());
                        }
                    }
                }
            }
        }

        // Student names and lunch statuses load once and serve every student's sibling list.
        if (_dsSiblings.Tables.Count == 0)
        {
            string students_table = SqlTableDefinitions.GetAYearTablename("Students");
            string sl_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string cmd_Students = "Select StuRefNum, Grade, LastName, FirstName, MiddleName, SuffixName  From " + students_table + ";";
            string cmd_sl = "Select StuRefNum, LunchStatus From " + sl_table + ";";

            string[] tables = new string[2];
            string[] commands = new string[2];

            tables[0] = students_table;
            tables[1] = sl_table;

            commands[0] = cmd_Students;
            commands[1] = cmd_sl;

            _dsSiblings = DataAccess.RunSqlQuerywithDataSet(commands, tables);
        }
        foreach (string str in al2)
        {
            // A sibling whose LunchStatus is A, or whose grade is 98, is left out of the list.
            bool isNotFree = true;
            foreach (DataRow row in _dsSiblings.Tables[1].Rows)
            {
                if (row["StuRefNum"].ToString() == str && row["LunchStatus"].ToString() == "A")
                {
                    isNotFree = false;
                }
            }
            foreach (DataRow row in _dsSiblings.Tables[0].Rows)
            {
                if (row["StuRefNum"].ToString() == str && row["Grade"].ToString() != "98")
                {
                    if (isNotFree)
                    {
                        sib = sib + row["LastName"].ToString() + ", " + row["FirstName"].ToString();
                        if (!String.IsNullOrEmpty(row["MiddleName"].ToString()))
                        {
                            sib = sib + " " + row["MiddleName"].ToString();
                        }
                        if (!String.IsNullOrEmpty(row["SuffixName"].ToString()))
                        {
                            sib = sib + " " + row["SuffixName"].ToString();
                        }
                        // Each sibling appears as Last, First, then Middle and Suffix when
                        // present, then the grade in parentheses, on its own line; the final
                        // newline is removed.
                        sib = sib + " (" + row["Grade"].ToString() + ")\n";
                    }
                }
            }
        }

        if (sib.Length > 0)
        {
            sib = sib.Remove(sib.Length - 1, 1);
        }

        return sib;
    }
    /// <summary>
    /// Returns a column from the current student's row. With several rows for one student the last
    /// row wins; with none, or an empty table, the result is empty.
    /// </summary>
    protected string GetDisplayString(string nType)
    {
        string disString = "";

        if (_dtStudents.Rows.Count > 0)
        {
            foreach (DataRow dr in _dtStudents.Rows)
            {
                if (dr["StuRefNum"].ToString() == _stuRefNum)
                    disString = dr[nType].ToString();
            }
        }

        return disString;
    }
    /// <summary>
    /// Maps a contact field name to that contact's value; unknown names give an empty string.
    /// </summary>
    protected string GetContactDisplayText(string nodeType, VelleLor.StudentContactData scd)
    {
        string displayText = "";

        switch (nodeType)
        {
            case "PhoneHome":
                displayText = scd.HomePhone;
                break;
            case "PhoneWork1":
                displayText = scd.WorkPhone1;
                break;
            case "PhoneWork2":
                displayText = scd.WorkPhone2;
                break;
            case "PhoneCell1":
                displayText = scd.CellPhone1;
                break;
            case "PhoneCell2":
                displayText = scd.CellPhone2;
                break;
            case "PhHome Descr":
                displayText = scd.HomePhDesc;
                break;
            case "PhWork1 Descr":
                displayText = scd.WkPh1Desc;
                break;
            case "PhWork2 Descr":
                displayText = scd.WkPh2Desc;
                break;
            case "PhCell1 Descr":
                displayText = scd.CellPh1Desc;
                break;
            case "PhCell2 Descr":
                displayText = scd.CellPh2Desc;
                break;
            case "Phone1":
                displayText = scd.PhoneID_1;
                break;
            case "Phone1 Descr":
                displayText = scd.PhoneID_1_Desc;
                break;
            case "Phone2":
                displayText = scd.PhoneID_2;
                break;
            case "Phone2 Descr":
                displayText = scd.PhoneID_2_Desc;
                break;
            case "Phone3":
                displayText = scd.PhoneID_3;
                break;
            case "Phone3 Descr":
                displayText = scd.PhoneID_3_Desc;
                break;
            case "Phone4":
                displayText = scd.PhoneID_4;
                break;
            case "Phone4 Descr":
                displayText = scd.PhoneID_4_Desc;
                break;
            case "Email":
                displayText = scd.Email;
                break;
            case "Username":
                displayText = scd.Username;
                break;
            case "Password":
                // The password is shown as ***** when the user's PasswordsPriv equals 3.
                if (CurrentUserSettings.GetCurrentUserSettings().PasswordsPriv != 3)
                {
                    displayText = scd.Password;
                }
                else { displayText = "*****"; }
                break;
            case "Type":
                displayText = scd.TypeDescription;
                break;
            case "Relation":
                displayText = scd.Relation;
                break;
            case "Name":
                displayText = scd.Name;
                break;
            case "Address":
                displayText = scd.Address;
                break;
            case "Address2":
                displayText = scd.Address2;
                break;
            case "City, State Zip":
                displayText = scd.CitStaZip;
                break;
            case "City":
                displayText = scd.City;
                break;
            case "State":
                displayText = scd.State;
                break;
            case "Zip":
                displayText = scd.Zip;
                break;
            case "Mailings":
                displayText = ConvertBool(scd.IsIncludeInMailings);
                break;
            case "Reports":
                displayText = ConvertBool(scd.IsIncludeInReports);
                break;
        }

        return displayText;
    }
    /// <summary>
    /// Returns Y for true and N for false.
    /// </summary>
    protected string ConvertBool(bool b)
    {
        if (!b)
        {
            return "N";
        }
        else
        {
            return "Y";
        }
    }
    /// <summary>
    /// Loads five contact tables without filtering. Their order fixes the indexes used elsewhere: 0
    /// student-contact links, 1 contacts, 2 contact types, 3 phones, 4 phone types.
    /// </summary>
    protected DataSet FillContactsDataSet()
    {
        string studentContact_table = "StuContactRef";
        string contacts_table = "Contacts";
        string contactsphones_table = "ContactsPhones";
        string phoneTypes_table = "static_phonetypes";
        string contactTypes_table = "static_contacttypes";
        string cmd_familyContact = "SELECT * FROM " + studentContact_table + ";";
        string cmd_contacts = "SELECT * FROM " + contacts_table + ";";
        string cmd_contactsTypes = "SELECT * FROM " + contactTypes_table + ";";
        string cmd_contactsphones = "SELECT * FROM " + contactsphones_table + ";";
        string cmd_phonesTypes = "SELECT * FROM " + phoneTypes_table + ";";

        string[] commands = new string[5];
        string[] tables = new string[5];

        commands[0] = cmd_familyContact;
        commands[1] = cmd_contacts;
        commands[2] = cmd_contactsTypes;
        commands[3] = cmd_contactsphones;
        commands[4] = cmd_phonesTypes;

        tables[0] = studentContact_table;
        tables[1] = contacts_table;
        tables[2] = contactTypes_table;
        tables[3] = contactsphones_table;
        tables[4] = phoneTypes_table;

        return DataAccess.RunSqlQuerywithDataSet(commands, tables);
    }
    /// <summary>
    /// Returns up to maxAllowedInBox contacts of the current student for one contact box. The box
    /// type selects primary records, a record type, or a family number.
    /// </summary>
    protected ArrayList GetCurrentStudentContacts(VelleLor.ContactTypes ct, int maxAllowedInBox)
    {
        ArrayList contactDetails = new ArrayList();
        VelleLor.StudentContactData scd;
        int count = 0;
        // Single-slot box: one StudentContactData is reused across rows, and the first accepted
        // row ends the loop.
        if (maxAllowedInBox == 1)
        {
            scd = new VelleLor.StudentContactData();
            foreach (DataRow dr in _dsContacts.Tables[0].Rows)
            {
                if (ct.Type < 2)// look only for parent => primary is expected
                {
                    if (_stuRefNum == dr["StuRefNum"].ToString() && Convert.ToInt16(dr["RecordType"]) == 1)
                    {
                        scd.Relation = dr["Description"].ToString();
                        // An empty RecordType is treated as 6.
                        scd.Type = dr["RecordType"].ToString() != "" ? (Int32)Convert.ToInt16(dr["RecordType"]) : 6;
                        scd.FamRefNum = dr["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dr["FamilyNumber"]);
                        // Flags are true only when the column has a value that converts to true.
                        scd.IsIncludeInMailings = dr["IsIncludeInMailings"].ToString() != "" && Convert.ToBoolean(dr["IsIncludeInMailings"]);
                        scd.IsIncludeInReports = dr["IsIncludeInReports"].ToString() != "" && Convert.ToBoolean(dr["IsIncludeInReports"]);
                        scd.IsUsed = dr["IsUsed"].ToString() != "" && Convert.ToBoolean(dr["IsUsed"]);
                        scd.TypeDescription = GetTypeDescription(scd.Type);
                        scd = LoadStuContactData(scd);

                        // A primary record is kept only when it belongs to the student's own
                        // family from the student row. Primaries of other families are loaded and
                        // then overwritten by the next match.
                        if (_famRefNum == dr["FamRefNum"].ToString())
                        {
                            contactDetails.Add(scd);
                            count++;
                            break;
                        }
                    }
                }
                else if (ct.Type < 8 && ct.Type > 1)// look for specific rec type.  Used for multiple parental recs
                {
                    // Types 2 to 7 take the first link row of exactly that record type.
                    if (_stuRefNum == dr["StuRefNum"].ToString() && Convert.ToInt16(dr["RecordType"]) == ct.Type)
                    {
                        scd.Relation = dr["Description"].ToString();
                        scd.Type = dr["RecordType"].ToString() != "" ? (Int32)Convert.ToInt16(dr["RecordType"]) : 6;
                        scd.FamRefNum = dr["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dr["FamilyNumber"]);
                        scd.IsIncludeInMailings = dr["IsIncludeInMailings"].ToString() != "" && Convert.ToBoolean(dr["IsIncludeInMailings"]);
                        scd.IsIncludeInReports = dr["IsIncludeInReports"].ToString() != "" && Convert.ToBoolean(dr["IsIncludeInReports"]);
                        scd.IsUsed = dr["IsUsed"].ToString() != "" && Convert.ToBoolean(dr["IsUsed"]);
                        scd.TypeDescription = GetTypeDescription(scd.Type);
                        scd = LoadStuContactData(scd);

                        contactDetails.Add(scd);
                        count++;
                        break;
                    }
                }
                else // look for family number.  Used for 2 custom contacts in community family and individual box
                {
                    int fn = 0;
                    // Types 8 to 17 map to family numbers 1 to 10, so type 9 means family number
                    // 2; any other type leaves fn at 0 and matches nothing.
                    switch (ct.Type)
                    {
                        case 8:
                            fn = 1;
                            break;
                        case 9:
                            fn = 2;
                            break;
                        case 10:
                            fn = 3;
                            break;
                        case 11:
                            fn = 4;
                            break;
                        case 12:
                            fn = 5;
                            break;
                        case 13:
                            fn = 6;
                            break;
                        case 14:
                            fn = 7;
                            break;
                        case 15:
                            fn = 8;
                            break;
                        case 16:
                            fn = 9;
                            break;
                        case 17:
                            fn = 10;
                            break;
                    }
                    if (fn != 0 && _stuRefNum == dr["StuRefNum"].ToString() && Convert.ToInt16(dr["FamilyNumber"]) == fn)
                    {
                        scd.Relation = dr["Description"].ToString();
                        // For family-number boxes the contact keeps the box type, while its
                        // description still comes from the row's RecordType.
                        scd.Type = ct.Type;
                        scd.FamRefNum = dr["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dr["FamilyNumber"]);
                        scd.IsIncludeInMailings = dr["IsIncludeInMailings"].ToString() != "" && Convert.ToBoolean(dr["IsIncludeInMailings"]);
                        scd.IsIncludeInReports = dr["IsIncludeInReports"].ToString() != "" && Convert.ToBoolean(dr["IsIncludeInReports"]);
                        scd.IsUsed = dr["IsUsed"].ToString() != "" && Convert.ToBoolean(dr["IsUsed"]);
                        scd.TypeDescription = GetTypeDescription(Convert.ToInt16(dr["RecordType"]));
                        scd = LoadStuContactData(scd);

                        contactDetails.Add(scd);
                        count++;
                        break;
                    }
                }
            }
        }
        // Multi-slot box: a new object is made for each row, and rows are kept until the slot
        // count is reached.
        if (maxAllowedInBox > 1)
        {
            foreach (DataRow dr in _dsContacts.Tables[0].Rows)
            {
                if (ct.Type < 8) // look for specific rec type.  Used for additional/community contacts
                {
                    // Type 0 takes every record type; types 1 to 7 take only that record type.
                    if (_stuRefNum == dr["StuRefNum"].ToString() && (Convert.ToInt16(dr["RecordType"]) == ct.Type || ct.Type == 0))
                    {
                        scd = new VelleLor.StudentContactData();
                        scd.Relation = dr["Description"].ToString();
                        scd.Type = dr["RecordType"].ToString() != "" ? (Int32)Convert.ToInt16(dr["RecordType"]) : 6;
                        scd.FamRefNum = dr["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dr["FamilyNumber"]);
                        scd.IsIncludeInMailings = dr["IsIncludeInMailings"].ToString() != "" && Convert.ToBoolean(dr["IsIncludeInMailings"]);
                        scd.IsIncludeInReports = dr["IsIncludeInReports"].ToString() != "" && Convert.ToBoolean(dr["IsIncludeInReports"]);
                        scd.IsUsed = dr["IsUsed"].ToString() != "" && Convert.ToBoolean(dr["IsUsed"]);
                        scd.TypeDescription = GetTypeDescription(scd.Type);
                        scd = LoadStuContactData(scd);

                        // With _print2 set, primary records of another family are skipped, leaving
                        // only the student's own primary.
                        if (_print2 && dr["RecordType"].ToString() == "1" && _famRefNum != dr["FamRefNum"].ToString())
                        {

                        }
                        else
                        {
                            if (count < maxAllowedInBox)
                            {
                                contactDetails.Add(scd);
                                count++;
                            }
                        }
                    }
                }
                else // look for family number.  Used for 2 custom contacts in community family and individual box
                {
                    int fn = 0;//fn = family number
                    switch (ct.Type)
                    {
                        case 8:
                            fn = 1;
                            break;
                        case 9:
                            fn = 2;
                            break;
                        case 10:
                            fn = 3;
                            break;
                        case 11:
                            fn = 4;
                            break;
                        case 12:
                            fn = 5;
                            break;
                        case 13:
                            fn = 6;
                            break;
                        case 14:
                            fn = 7;
                            break;
                        case 15:
                            fn = 8;
                            break;
                        case 16:
                            fn = 9;
                            break;
                        case 17:
                            fn = 10;
                            break;
                    }
                    if (fn != 0 && _stuRefNum == dr["StuRefNum"].ToString() && Convert.ToInt16(dr["FamilyNumber"]) == fn)
                    {
                        scd = new VelleLor.StudentContactData();
                        scd.Relation = dr["Description"].ToString();
                        scd.Type = ct.Type;
                        scd.FamRefNum = dr["FamRefNum"].ToString();
                        scd.FamilyNumber = Convert.ToInt16(dr["FamilyNumber"]);
                        scd.IsIncludeInMailings = dr["IsIncludeInMailings"].ToString() != "" && Convert.ToBoolean(dr["IsIncludeInMailings"]);
                        scd.IsIncludeInReports = dr["IsIncludeInReports"].ToString() != "" && Convert.ToBoolean(dr["IsIncludeInReports"]);
                        scd.IsUsed = dr["IsUsed"].ToString() != "" && Convert.ToBoolean(dr["IsUsed"]);
                        scd.TypeDescription = GetTypeDescription(Convert.ToInt16(dr["RecordType"]));
                        scd = LoadStuContactData(scd);

                        // Family-number matches in a multi-slot box are also capped at the slot
                        // count.
                        if (count < maxAllowedInBox)
                        {
                            contactDetails.Add(scd);
                            count++;
                        }
                    }
                }
            }
        }
        return contactDetails;
    }
    /// <summary>
    /// Fills name, address, emails, login and phones from the contact and phone tables by
    /// FamRefNum. When several rows match, later rows overwrite earlier values.
    /// </summary>
    protected VelleLor.StudentContactData LoadStuContactData(VelleLor.StudentContactData scd)
    {
        // Contact Info

        foreach (DataRow dr in _dsContacts.Tables[1].Rows)
        {
            if (dr["FamRefNum"].ToString() == scd.FamRefNum)
            {
                // A non-empty title is placed in front of the first name.
                if (dr["Title"].ToString().Length > 0)
                {
                    scd.Name = dr["Title"].ToString() + " " + dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
                }
                else
                {
                    scd.Name = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
                }
                scd.Address = dr["Address"].ToString();
                scd.Address2 = dr["Address2"].ToString();
                scd.City = dr["City"].ToString();
                scd.State = dr["State"].ToString();
                scd.Zip = dr["Zip"].ToString();
                // The combined City, State Zip text is built even when parts are empty, so it can
                // read ", ".
                scd.CitStaZip = dr["City"].ToString() + ", " + dr["State"].ToString() + " " + dr["Zip"].ToString();
                scd.Email = dr["Email"].ToString();
                // Up to eight addresses are joined with ", ", skipping empty ones.
                if (dr["Email2"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr["Email2"].ToString();
                }
                if (dr["Email3"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr["Email3"].ToString();
                }
                if (dr["Email4"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr["Email4"].ToString();
                }
                if (dr["Email5"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr["Email5"].ToString();
                }
                if (dr["Email6"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr["Email6"].ToString();
                }
                if (dr["Email7"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr["Email7"].ToString();
                }
                if (dr["Email8"].ToString() != "")
                {
                    scd.Email = scd.Email + (scd.Email.Length > 0 ? ", " : "") + dr["Email8"].ToString();
                }

                // A stored parent password is decrypted with the key id for this forms area; an
                // empty value stays empty.
                string enc_pw = dr["ParentPassword"].ToString();
                string pw = "";
                if (enc_pw != "")
                {
                    pw = AESEncryption.DecryptPassword(enc_pw, Convert.ToInt16(AESEncryption.AppAESIDs.StudentInfo_forms_parent));
                }
                scd.Username = dr["UserName"].ToString();
                scd.Password = pw;
            }
        }

        // Phone Info
        foreach (DataRow dr in _dsContacts.Tables[3].Rows)
        {
            if (dr["FamRefNum"].ToString() == scd.FamRefNum)
            {
                // Phones are placed both by slot ID 1 to 4 and by type code 10, 20, 21, 30 or 31,
                // so one row can fill one slot and one typed field.
                if (dr["ID"].ToString() == "1")
                {
                    scd.PhoneID_1 = dr["Number"].ToString();
                    scd.PhoneID_1_Desc = dr["Description"].ToString();
                }
                if (dr["ID"].ToString() == "2")
                {
                    scd.PhoneID_2 = dr["Number"].ToString();
                    scd.PhoneID_2_Desc = dr["Description"].ToString();
                }
                if (dr["ID"].ToString() == "3")
                {
                    scd.PhoneID_3 = dr["Number"].ToString();
                    scd.PhoneID_3_Desc = dr["Description"].ToString();
                }
                if (dr["ID"].ToString() == "4")
                {
                    scd.PhoneID_4 = dr["Number"].ToString();
                    scd.PhoneID_4_Desc = dr["Description"].ToString();
                }
                if (dr["Type"].ToString() == "10")
                {
                    scd.HomePhone = dr["Number"].ToString();
                    scd.HomePhDesc = dr["Description"].ToString();
                }
                if (dr["Type"].ToString() == "20")
                {
                    scd.WorkPhone1 = dr["Number"].ToString();
                    scd.WkPh1Desc = dr["Description"].ToString();
                }
                if (dr["Type"].ToString() == "21")
                {
                    scd.WorkPhone2 = dr["Number"].ToString();
                    scd.WkPh2Desc = dr["Description"].ToString();
                }
                if (dr["Type"].ToString() == "30")
                {
                    scd.CellPhone1 = dr["Number"].ToString();
                    scd.CellPh1Desc = dr["Description"].ToString();
                }
                if (dr["Type"].ToString() == "31")
                {
                    scd.CellPhone2 = dr["Number"].ToString();
                    scd.CellPh2Desc = dr["Description"].ToString();
                }
            }
        }
        return scd;
    }
    /// <summary>
    /// Looks up the contact type description by number; no match gives Other, and duplicates give
    /// the last match.
    /// </summary>
    protected string GetTypeDescription(int recType)
    {
        string desc = "Other";
        foreach (DataRow dr in _dsContacts.Tables[2].Rows)
        {
            if (Convert.ToInt16(dr["ContactType"]) == recType)
            {
                desc = dr["ContactTypeDescription"].ToString();
            }
        }
        return desc;
    }
    /// <summary>
    /// Formats the date of a day number as the abbreviated weekday followed by MM/dd/yy; unknown
    /// days give an empty string.
    /// </summary>
    protected string GetDetailDayText(int day)
    {
        string s = "";

        foreach (DataRow row in _dsAttendance.Tables[1].Rows)
        {
            if (Convert.ToInt32(row["DayNumber"]) == day)
            {
                s = Convert.ToDateTime(row["DayDate"]).ToString("ddd MM/dd/yy");
                break;
            }
        }
        return s;
    }
    /// <summary>
    /// Replaces _dtStudents with the students who pass at least one active attendance item's
    /// threshold and have no finished discipline record for this form in that item's date range,
    /// sorted by contact name or student name.
    /// </summary>
    protected void ReProcessStudentDataTable()
    {
        // Clone copies only the schema, so the kept rows are added one by one.
        DataTable temp2 = _dtStudents.Clone();

        if (_isAbsence)
        {
            #region Create Array List To Print
            foreach (DataRow item in _dtStudents.Rows)
            {
                // Attendance days and counts are computed per student, using the absence settings
                // parsed from the template.
                ArrayList al = GetAbsenceArray(item["StuRefNum"].ToString());

                AttendanceSums atsums = GetAbsencesCount(al);
                bool include = FilterStudent(atsums, _absences);
                if (include)
                {
                    // The discipline query runs only for students who passed the threshold.
                    include = FilterStudent_DisciplineRecord(item["StuRefNum"].ToString());
                }
                
                if (include)
                {
                    // A student who qualifies under several items is listed once, in the order
                    // first found.
                    if (arrStudentsToPrint.Count == 0)
                    {
                        arrStudentsToPrint.Add(item["StuRefNum"].ToString());
                    }
                    else
                    {
                        bool inArray = false;

                        foreach (string arr in arrStudentsToPrint)
                        {
                            if (arr == item["StuRefNum"].ToString())
                            {
                                inArray = true;
                            }
                        }

                        if (!inArray)
                        {
                            arrStudentsToPrint.Add(item["StuRefNum"].ToString());
                        }
                    }
                }
            }
            #endregion
        }

        if (_isTardy)
        {
            #region Create Array List To Print
            foreach (DataRow item in _dtStudents.Rows)
            {
                ArrayList al = GetTardyArray(item["StuRefNum"].ToString());

                AttendanceSums atsums = GetTardiesCount(al);
                bool include = FilterStudent(atsums, _tardies);
                if (include)
                {
                    include = FilterStudent_DisciplineRecord(item["StuRefNum"].ToString());
                }
                
                if (include == true)
                {
                    if (arrStudentsToPrint.Count == 0)
                    {
                        arrStudentsToPrint.Add(item["StuRefNum"].ToString());
                    }
                    else
                    {
                        bool inArray = false;

                        foreach (string arr in arrStudentsToPrint)
                        {
                            if (arr == item["StuRefNum"].ToString())
                            {
                                inArray = true;
                            }
                        }

                        if (!inArray)
                        {
                            arrStudentsToPrint.Add(item["StuRefNum"].ToString());
                        }
                    }
                }
            }
            #endregion
        }

        if (_isAbsTardy)
        {
            #region Create Array List To Print
            foreach (DataRow item in _dtStudents.Rows)
            {
                ArrayList al = GetAbsTardyArray(item["StuRefNum"].ToString());

                AttendanceSums atsums = GetAbsTardiesCount(al);
                bool include = FilterStudent(atsums, _absTardies);
                if (include)
                {
                    include = FilterStudent_DisciplineRecord(item["StuRefNum"].ToString());
                }

                if (include == true)
                {
                    if (arrStudentsToPrint.Count == 0)
                    {
                        arrStudentsToPrint.Add(item["StuRefNum"].ToString());
                    }
                    else
                    {
                        bool inArray = false;

                        foreach (string arr in arrStudentsToPrint)
                        {
                            if (arr == item["StuRefNum"].ToString())
                            {
                                inArray = true;
                            }
                        }

                        if (!inArray)
                        {
                            arrStudentsToPrint.Add(item["StuRefNum"].ToString());
                        }
                    }
                }
            }
            #endregion
        }

        // Every row whose StuRefNum is listed is copied, so a student with several contact rows
        // keeps all of them.
        foreach (string str in arrStudentsToPrint)
        {
            foreach (DataRow row in _dtStudents.Rows)
            {
                if (str == row["StuRefNum"].ToString())
                {
                    temp2.Rows.Add(row.ItemArray);
                }
            }
        }

        DataView tempView = temp2.DefaultView;
        // Sorts by primary contact last name and then first name, or by the student's Last, First
        // text.
        if (_sort_by_primary_contact == true)
        {
            tempView.Sort = "ContactLastName, ContactFirstName";
        }
        else
        {
            tempView.Sort = "LFName asc";
        }
        DataTable dtTemp = tempView.ToTable();

        // The sorted copy becomes the table that the email and print loops walk.
        _dtStudents = new DataTable();
        _dtStudents = dtTemp;
    }
    /// <summary>
    /// Compares the half-day Total with the item's threshold, halving it into days first whenever
    /// _isAbsence is set. LT and GT include the threshold. For example, Total 7 with divisor 2
    /// gives 3.5, which passes GT 3 and fails EQ 3. An unknown comparison excludes the student.
    /// </summary>
    protected bool FilterStudent(AttendanceSums atsums, AttendanceNode pan)
    {
        bool includeStudent = false;
        double divisor = 1;

        if(_isAbsence)
        {
            divisor = 2;
        }

        switch (pan.LessGreaterChoice)
        {
            case "EQ":
                includeStudent = ((atsums.Total / divisor) == pan.LessGreaterValue);
                break;
            case "LT":
                includeStudent = ((atsums.Total / divisor) <= pan.LessGreaterValue);
                break;
            case "GT":
                includeStudent = ((atsums.Total / divisor) >= pan.LessGreaterValue);
                break;
        }
        return includeStudent;
    }
    /// <summary>
    /// Returns true when no finished discipline record exists for the student with this form's
    /// violation code and first consequence code between the item's begin and end dates. The range
    /// comes from absences, else tardies, else the combined item.
    /// </summary>
    protected bool FilterStudent_DisciplineRecord(string theStuRefNum)
    {
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");


        string beginDayDate = "";
        string endDayDate = "";

        if (_isAbsence)
        {
            beginDayDate = GetDateForDayNum(_absences.BeginDay.ToString());
            endDayDate = GetDateForDayNum(_absences.EndDay.ToString());
        }
        else if (_isTardy)
        {
            beginDayDate = GetDateForDayNum(_tardies.BeginDay.ToString());
            endDayDate = GetDateForDayNum(_tardies.EndDay.ToString());
        }
        else if (_isAbsTardy)
        {
            beginDayDate = GetDateForDayNum(_absTardies.BeginDay.ToString());
            endDayDate = GetDateForDayNum(_absTardies.EndDay.ToString());
        }

        // Dates are reformatted for MySQL. A day number with no date leaves that bound as an empty
        // quoted string.
        if (beginDayDate != "")
        {
            beginDayDate = Common_thread_safe.ReformatDateForMySQL(beginDayDate);
        }
        if (endDayDate != "")
        {
            endDayDate = Common_thread_safe.ReformatDateForMySQL(endDayDate);
        }
        // The method returns true when the query finds no rows, so students who already have such
        // a record are left out.
        bool hasRecord = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableName + " WHERE StuRefNum = " + theStuRefNum + " AND DateAndTime >= '" + beginDayDate + "' AND DateAndTime <= '" + endDayDate + "' AND ViolationCode = '" + _Violation + "' AND IsFinished = 1 AND ConsequenceCode1 = '" + _Consequence + "';").Rows.Count == 0;

        return hasRecord;
    }
    /// <summary>
    /// Same comparison as FilterStudent, applied to a raw sum from a PeriodAttendanceNode, with no
    /// halving.
    /// </summary>
    protected bool ComparePerAttValues(double sum, PeriodAttendanceNode pan)
    {
        bool includeStudent = false;

        switch (pan.LessGreaterChoice)
        {
            case "EQ":
                includeStudent = (sum == pan.LessGreaterValue);
                break;
            case "LT":
                includeStudent = (sum <= pan.LessGreaterValue);
                break;
            case "GT":
                includeStudent = (sum >= pan.LessGreaterValue);
                break;
        }

        return includeStudent;
    }
    /// <summary>
    /// Counts TE and TU short codes per half according to the tardy choice; each match adds 1 to
    /// its half and 1 to Total.
    /// </summary>
    protected AttendanceSums GetTardiesCount(ArrayList arrAbs)
    {
        AttendanceSums atSums = new AttendanceSums();

        foreach (AttendanceData a in arrAbs)
        {
            switch (_tardies.ExcusedChoice)
            {
                case "Tardy Exc/Unexc":

                    if (a.AmCode == "TE" || a.AmCode == "TU") { atSums.AmCount++; atSums.Total++; }
                    if (a.PmCode == "TE" || a.PmCode == "TU") { atSums.PmCount++; atSums.Total++; }

                    break;
                case "Tardy Excused":

                    if (a.AmCode == "TE") { atSums.AmCount++; atSums.Total++; }
                    if (a.PmCode == "TE") { atSums.PmCount++; atSums.Total++; }

                    break;
                case "Tardy Unexcused":

                    if (a.AmCode == "TU") { atSums.AmCount++; atSums.Total++; }
                    if (a.PmCode == "TU") { atSums.PmCount++; atSums.Total++; }

                    break;
            }
        }

        return atSums;
    }
    /// <summary>
    /// Counts AE, AU, TE and TU short codes per half according to the combined choice. For example,
    /// AM AE with PM TU under Exc/Unexc adds 1 to each half and 2 to Total.
    /// </summary>
    protected AttendanceSums GetAbsTardiesCount(ArrayList arrAbs)
    {
        AttendanceSums atSums = new AttendanceSums();

        foreach (AttendanceData a in arrAbs)
        {
            switch (_absTardies.ExcusedChoice)
            {
                case "Abs/Tdy Exc/Unexc":

                    if (a.AmCode == "AE" || a.AmCode == "AU" || a.AmCode == "TE" || a.AmCode == "TU") { atSums.AmCount++; atSums.Total++; }
                    if (a.PmCode == "AE" || a.PmCode == "AU" || a.PmCode == "TE" || a.PmCode == "TU") { atSums.PmCount++; atSums.Total++; }

                    break;

                case "Abs/Tdy Excused":

                    if (a.AmCode == "AE" || a.AmCode == "TE") { atSums.AmCount++; atSums.Total++; }
                    if (a.PmCode == "AE" || a.PmCode == "TE") { atSums.PmCount++; atSums.Total++; }

                    break;

                case "Abs/Tdy Unexcused":

                    if (a.AmCode == "AU" || a.AmCode == "TU") { atSums.AmCount++; atSums.Total++; }
                    if (a.PmCode == "AU" || a.PmCode == "TU") { atSums.PmCount++; atSums.Total++; }

                    break;
            }
        }

        return atSums;
    }
    /// <summary>
    /// Counts AE and AU short codes per half. A day with AM AE and PM AU under Exc/Unexc adds 1 to
    /// AmCount, 1 to PmCount and 2 to Total, shown as 1 day.
    /// </summary>
    protected AttendanceSums GetAbsencesCount(ArrayList arrAbs)
    {
        AttendanceSums atSums = new AttendanceSums();

        foreach (AttendanceData a in arrAbs)
        {
            switch (_absences.ExcusedChoice)
            {
                case "Absent Exc/Unexc":

                    if (a.AmCode == "AE" || a.AmCode == "AU") { atSums.AmCount++; atSums.Total++; }
                    if (a.PmCode == "AE" || a.PmCode == "AU") { atSums.PmCount++; atSums.Total++; }

                    break;
                case "Absent Excused":

                    if (a.AmCode == "AE") { atSums.AmCount++; atSums.Total++; }
                    if (a.PmCode == "AE") { atSums.PmCount++; atSums.Total++; }
                    break;

                case "Absent Unexcused":

                    if (a.AmCode == "AU") { atSums.AmCount++; atSums.Total++; }
                    if (a.PmCode == "AU") { atSums.PmCount++; atSums.Total++; }

                    break;
            }
        }

        return atSums;
    }
    /// <summary>
    /// Works out how many contacts fit in a contact box, as rows and columns of repeated blocks,
    /// from the BOX item's size and the extent of the other items in the same group and type.
    /// </summary>
    protected VelleLor.ContactBox GetNumberAllowedContactsInBox(VelleLor.ContactTypes ct)
    {
        VelleLor.ContactBox conBox = new ContactBox();
        conBox.yNumAllowed = 1;
        conBox.xNumAllowed = 1;

        // hLeft and bBottom start at 612 and 792, the Letter page width and height in points, so
        // any item position is smaller.
        double bHeight = 0, bWidth = 0, bLeft = 0, bTop = 0, hLeft = 612, cWidth = 0, bBottom = 792, cHeight = 0;

        foreach (VelleLor.ContactNodes cn in arrContacts)
        {
            // The BOX item gives the outer area; if several exist, the last one is used.
            if (cn.TypeDescription == "BOX" && cn.Type == ct.Type && cn.GroupID == ct.GroupID)
            {
                bHeight = cn.Height;
                bWidth = cn.Width;
                bLeft = cn.Left;
                bTop = cn.Top;
            }
            else if (cn.TypeDescription != "BOX" && cn.Type == ct.Type && cn.GroupID == ct.GroupID)
            {
                // Non-BOX items widen the block: the smallest left, the largest right edge, the
                // smallest top and the largest bottom.
                if (cn.Left < hLeft)
                {
                    hLeft = cn.Left;
                }
                if ((cn.Left + cn.Width) > cWidth)
                {
                    cWidth = cn.Left + cn.Width;
                }
                if ((cn.Top + cn.Height) > cHeight)
                {
                    cHeight = cn.Top + cn.Height;
                }
                if (cn.Top < bBottom)
                {
                    bBottom = cn.Top;
                }
            }
        }

        // One contact's block is the span of all non-BOX items, and neighbouring blocks are spaced
        // 18 points apart.
        double totalWidth = cWidth - hLeft;
        double totalHeight = cHeight - bBottom;
        conBox.Width = totalWidth;
        conBox.Height = totalHeight;

        conBox.xOffset = totalWidth + 18;
        conBox.yOffset = totalHeight + 18;

        // hTop and wLeft are the gaps between the box's edge and the first block.
        double hTop = bBottom - bTop;

        // For example, a BOX at Left 50, Top 100, Width 500, Height 300, with items from x 60 to
        // 260 and y 110 to 170, gives a 200 by 60 block with offsets 218 and 78. With hTop 10,
        // (299 - 10) / 78 is 3.7, so 3 rows fit.
        if (((bHeight - 1) - hTop) / conBox.yOffset > 1)
        {
            conBox.yNumAllowed = Convert.ToInt16(Math.Floor((((bHeight - 1) - hTop) / conBox.yOffset)));
        }

        // Continuing the example, wLeft is 10 and (499 - 10) / 218 is 2.2, so 2 columns fit, six
        // contacts in all. A ratio of 1 or less keeps one.
        double wLeft = hLeft - bLeft;

        if (((bWidth - 1) - wLeft) / conBox.xOffset > 1)
        {
            conBox.xNumAllowed = Convert.ToInt16(Math.Floor((((bWidth - 1) - wLeft) / conBox.xOffset)));
        }

        return conBox;
    }
    /// <summary>
    /// Returns the date of a day number as yyyy-MM-dd, or empty unless exactly one row matches.
    /// </summary>
    protected string GetDateForDayNum(string in_day_num)
    {
        string daynames_table = SqlTableDefinitions.GetAYearTablename("DayNames");

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , Date_Format(DayDate, '%Y-%m-%d') AS DayDate , CAST(DayName(DayDate) AS CHAR) AS DayName  " +
                                                           "FROM " + daynames_table + "  " +
                                                           "WHERE DayNumber = " + in_day_num + ";");
        string outDate = "";

        if (dt.Rows.Count == 1)
        {
            outDate = dt.Rows[0]["DayDate"].ToString();
        }

        return outDate;
    }
    /// <summary>
    /// Loads all enrollment history once, newest SequenceID first, so the first row found for the
    /// student is the latest; returns the requested column or empty.
    /// </summary>
    protected string GetIowaEnrollmentHistory(string fieldName)
    {
        string result;
        if (_dsIowaEnrollmentHistory.Tables.Count == 0)
        {
            string tableEnrollmentHistory = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            string queryEnrollmentHistory = "SELECT e.StuRefNum, e.ResidentDistrict, e.ResidentCounty " +
                            "FROM " + tableEnrollmentHistory + " e " +
                            "ORDER BY e.SequenceID DESC;";
            string[] commands = new string[1];
            string[] tables = new string[1];

            commands[0] = queryEnrollmentHistory;
            tables[0] = tableEnrollmentHistory;

            _dsIowaEnrollmentHistory = DataAccess.RunSqlQuerywithDataSet(commands, tables);
        }

        result = "";

        foreach (DataRow row in _dsIowaEnrollmentHistory.Tables[0].Rows)
        {
            if(row["StuRefNum"].ToString() == _stuRefNum)
            {
                result = row[fieldName].ToString();
                break;
            }
        }

        return result;
    }
    /// <summary>
    /// Starts from the placeholder no-Image.jpg, so a missing or unknown image still draws
    /// something.
    /// </summary>
    protected iTextSharp.text.Image LoadImage(VelleLor.TextNodes node)
    {
        iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(new Uri(System.Web.Hosting.HostingEnvironment.MapPath("~/images/no-Image.jpg")));

        // <<Image>> items name a file in the image library through their display text; with no
        // match the placeholder stays.
        if (node.Type == "<<Image>>")
        {
            if (node.DisplayText.ToString().Length > 0)
            {
                DataTable dtImage = DataAccess.RunSqlQuerywithDataTable("SELECT FileContent, FileType FROM imagelibfiles s WHERE FileName = '" + SqlText(node.DisplayText.ToString()) + "';");
                if (dtImage.Rows.Count > 0)
                {
                    image = iTextSharp.text.Image.GetInstance((byte[])dtImage.Rows[0]["FileContent"]);
                }
            }
        }
        else
        {
            // Student photos use the PhotoFilePath of the current student's rows; when several
            // rows match, the last row's path is used.
            string photoFilePath = "";
            if (_stuRefNum != null)
            {
                DataView dv = new DataView(_dtStudents);
                dv.RowFilter = "StuRefNum=" + _stuRefNum;
                if (dv.Count > 0)
                {
                    foreach (DataRowView drw in dv)
                    {
                        photoFilePath = drw.Row["PhotoFilePath"].ToString();
                    }
                }
            }
            if (photoFilePath.Length > 0)
            {
                //retrieve and use a photo here
                string tmpPath = photoFilePath.Replace("~", "");
                // The path is an application URL whose query gives SchoolYear, building and the
                // image name. These select the year- and building-specific photo table and the
                // file in it.
                Uri uriResult = new Uri(GetSiteRoot() + tmpPath);
                string SchoolYear = System.Web.HttpUtility.ParseQueryString(uriResult.Query).Get("SchoolYear");
                string building = System.Web.HttpUtility.ParseQueryString(uriResult.Query).Get("building");
                string photoname = System.Web.HttpUtility.ParseQueryString(uriResult.Query).Get("image");

                string studentphotostable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", SchoolYear, Convert.ToInt16(building));
                DataTable dtPhoto = DataAccess.RunSqlQuerywithDataTable("SELECT PictureData, FileType FROM " + studentphotostable + " WHERE FileName = '" + SqlText(photoname) + "';");
                if (dtPhoto.Rows.Count > 0)
                {
                    // The stored photo is decoded and saved again as JPEG before iTextSharp reads
                    // it.
                    System.Drawing.Image imgPhoto = System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])dtPhoto.Rows[0]["PictureData"]));
                    byte[] thumbnailBytes;
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        imgPhoto.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        thumbnailBytes = ms.ToArray();
                    }
                    image = iTextSharp.text.Image.GetInstance(thumbnailBytes);
                }
            }            
        }
        

        return image;
    }

    /// <summary>
    /// Builds scheme, host, optional port and application path for the current request. Ports 80
    /// and 443 are omitted, so only a port such as 8080 appears after the host. A trailing slash is
    /// removed.
    /// </summary>
    private static string GetSiteRoot()
    {
        string port = HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
        if (port == null || port == "80" || port == "443")
            port = "";
        else
            port = ":" + port;

        string protocol = HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
        // An absent or zero SERVER_PORT_SECURE means http; any other value means https.
        if (protocol == null || protocol == "0")
            protocol = "http://";
        else
            protocol = "https://";

        string sOut = protocol + HttpContext.Current.Request.ServerVariables["SERVER_NAME"] + port + HttpContext.Current.Request.ApplicationPath;

        if (sOut.EndsWith("/"))
            sOut = sOut.Substring(0, sOut.Length - 1);

        return sOut;
    }

    /// <summary>
    /// Draws one student's letter on the current page, then one or more pages per active attendance
    /// item, and returns the same document. The drawing order is rectangles, lines, static text,
    /// student fields, contact grids and mailing labels, followed by a page break before the
    /// attendance pages.
    /// </summary>
    protected iTextSharp.text.Document CreateAttendaceFormLetterPDF(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter writer)
    {

        Rectangle ps = document.PageSize;

        PdfContentByte cb = writer.DirectContent;
        ColumnText ct;
        iTextSharp.text.Font contentFont;

        float lead = 1.2f;
        // Fonts are registered again on every call, so the method also works when called on its
        // own.
        FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));
        float descent;
        string displayText;

        int hPad = 2; // 2pts padding for display text and wrapping in text boxes

        #region draw rectangles
        if (arrRectangles.Count > 0)
        {
            foreach (VelleLor.Rectangles r in arrRectangles)
            {
                // Rectangles use the same coordinate conversion as the empty form, so both outputs
                // place them identically.
                cb.Rectangle((float)r.Left - 1, ps.GetTop((float)(r.Top + r.Height)), ((float)(r.Left + r.Width) - ((float)r.Left)), ps.GetTop((float)r.Top) - ps.GetTop((float)(r.Top + r.Height)));
                cb.Stroke();
            }
        }
        #endregion

        #region draw lines
        if (arrLines.Count > 0)
        {
            foreach (VelleLor.Lines l in arrLines)
            {
                // Lines are drawn as filled bars one point shorter than their template height.
                cb.Rectangle((float)l.Left, ps.GetTop((float)(l.Top + l.Height)), (float)l.Width, (float)(l.Height - 1));
                cb.FillStroke();
            }
        }
        #endregion

        #region build text elements
        if (arrText.Count > 0)
        {
            foreach (VelleLor.TextNodes t in arrText)
            {
                string _type = t.Type.ToString();
                // Image and photo items are placed as pictures; the photo lookup uses the current
                // student.
                if (_type.Equals("<<Image>>") || _type.Equals("<<Student Photo>>"))
                {
                    //get an image here and set it to the destination on the page

                    iTextSharp.text.Image image = LoadImage(t);
                    image.ScaleToFit((float)t.Width, (float)t.Height);

                    image.SetAbsolutePosition((float)t.Left + hPad, ps.GetTop((float)(t.Top + t.Height)));
                    document.Add(image);
                }
                else
                {
                    displayText = t.DisplayText;

                    ct = new ColumnText(cb);
                    contentFont = GetCurrentFont(t.FontFamily, t.FontPtSize, t.FontStyleBold, t.FontStyleItalic, t.FontStyleUnderline);
                    descent = contentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)t.FontPtSize);
                    // Static text is laid out inside its box with the 2-point padding and a
                    // descent offset, exactly as on the empty form.
                    ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)t.Left + hPad, ps.GetTop((float)(t.Top + t.Height)) - descent, ((float)(t.Left + t.Width)) - hPad, ps.GetTop((float)t.Top) - descent, lead * (float)Convert.ToDouble(t.FontPtSize), GetElementAlignment(t.FontAlignment));
                    ct.Go();
                    if (t.Frame == "Y")
                    {
                        cb.Rectangle((float)t.Left, ps.GetTop((float)(t.Top + t.Height)), (float)t.Width, (float)t.Height);
                        cb.Stroke();
                    }
                }
            }
        }
        #endregion

        #region build student info elements
        if (arrStuInfo.Count > 0)
        {
            foreach (VelleLor.StuInfoNodes s in arrStuInfo)
            {
                // The placeholder text is resolved for the current student on every call, so one
                // parsed item serves every letter.
                displayText = GetDisplayText(s.Type);

                ct = new ColumnText(cb);
                contentFont = GetCurrentFont(s.FontFamily, s.FontPtSize, s.FontStyleBold, s.FontStyleItalic, s.FontStyleUnderline);
                descent = contentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)s.FontPtSize);
                // The student field is laid out like static text, inside its box with padding and
                // descent offset.
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)s.Left + hPad, ps.GetTop((float)(s.Top + s.Height)) - descent, ((float)(s.Left + s.Width)) - hPad, ps.GetTop((float)s.Top) - descent, lead * (float)Convert.ToDouble(s.FontPtSize), GetElementAlignment(s.FontAlignment));
                ct.Go();
                if (s.Frame == "Y")
                {
                    cb.Rectangle((float)s.Left, ps.GetTop((float)(s.Top + s.Height)), (float)s.Width, (float)s.Height);
                    cb.Stroke();
                }
            }
        }
        #endregion

        #region build contact elements
        if (arrContacts.Count > 0)
        {
            // Each Contact element becomes a grid of contact blocks inside its box.
            foreach (VelleLor.ContactTypes contype in arrContactTypes)
            {
                VelleLor.ContactBox conbox = GetNumberAllowedContactsInBox(contype);
                // Requests as many contacts as the box has slots.
                ArrayList GetCurrentStudentContactsArray = GetCurrentStudentContacts(contype, conbox.yNumAllowed * conbox.xNumAllowed);
                int cnt = 0;
                // Slots run row by row. Slot cnt is paired with the cnt-th contact, and slots
                // without a contact still get the static TXT and LINE items.
                for (int y = 0; y < conbox.yNumAllowed; y++)
                {
                    // Each row moves down by the block height plus 18 points, and each column
                    // moves right by the block width plus 18.
                    double up_down = conbox.yOffset * y;
                    for (int x = 0; x < conbox.xNumAllowed; x++)
                    {
                        double left_right = conbox.xOffset * x;

                        foreach (VelleLor.ContactNodes cn in arrContacts)
                        {
                            if (cn.GroupID == contype.GroupID)
                            {
                                switch (cn.TypeDescription)
                                {
                                    // The frame is drawn only for BOX items whose frame value is
                                    // Y.
                                    case "BOX":
                                        if (cn.Frame == "Y")
                                        {
                                            cb.Rectangle((float)cn.Left, ps.GetTop((float)(cn.Top + cn.Height)), ((float)(cn.Left + cn.Width)) - ((float)cn.Left), ps.GetTop((float)cn.Top) - ps.GetTop((float)(cn.Top + cn.Height)));
                                            cb.SetLineWidth(.5f);
                                            cb.Stroke();
                                        }
                                        break;

                                    // Fixed text is repeated in every slot, shifted by the slot
                                    // offsets.
                                    case "TXT":
                                        displayText = cn.DisplayText;

                                        ct = new ColumnText(cb);
                                        contentFont = GetCurrentFont(cn.FontFamily, cn.FontPtSize, cn.FontStyleBold, cn.FontStyleItalic, cn.FontStyleUnderline);
                                        descent = contentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)cn.FontPtSize);
                                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(cn.Left + left_right) + hPad, ps.GetTop((float)(cn.Top + cn.Height + up_down)) - descent, (float)(cn.Left + cn.Width + left_right) - hPad, ps.GetTop((float)(cn.Top + up_down)) - descent, lead * (float)Convert.ToDouble(cn.FontPtSize), GetElementAlignment(cn.FontAlignment));
                                        ct.Go();
                                        break;

                                    // LINE items draw a horizontal stroke at the item's top, as
                                    // wide as the item.
                                    case "LINE":
                                        cb.MoveTo((float)(cn.Left + left_right), ps.GetTop((float)(cn.Top + up_down)));
                                        cb.LineTo((float)(cn.Left + left_right + cn.Width), ps.GetTop((float)(cn.Top + up_down)));
                                        cb.Stroke();
                                        break;
                                }
                            }
                        }

                        if (cnt < GetCurrentStudentContactsArray.Count)
                        {
                            VelleLor.StudentContactData scd = (VelleLor.StudentContactData)GetCurrentStudentContactsArray[cnt];

                            foreach (VelleLor.ContactNodes cn in arrContacts)
                            {
                                if (cn.GroupID == contype.GroupID)
                                {
                                    // Items carry their Contact element's type, so a type 0 box
                                    // admits every contact, and other boxes admit contacts whose
                                    // Type equals the box type.
                                    if (cn.Type == scd.Type || cn.Type == 0)
                                    {
                                        switch (cn.TypeDescription)
                                        {
                                            case "BOX":
                                                break;
                                            case "TXT":
                                                break;
                                            case "LINE":
                                                break;
                                            default:
                                                // Field items resolve to the contact's value and are
                                                // drawn shifted to this slot.
                                                displayText = GetContactDisplayText(cn.TypeDescription, scd);

                                                ct = new ColumnText(cb);
                                                contentFont = GetCurrentFont(cn.FontFamily, cn.FontPtSize, cn.FontStyleBold, cn.FontStyleItalic, cn.FontStyleUnderline);
                                                descent = contentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)cn.FontPtSize);
                                                DrawStuContactData(displayText, ct, contentFont, descent, lead * (float)Convert.ToDouble(cn.FontPtSize), ps, cn, hPad, left_right, up_down);

                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        cnt++;
                    }
                }
            }
        }
        #endregion

        #region build mailing label elements
        if (arrMailingLabel.Count > 0)
        {
            foreach (VelleLor.MailingLabel ml in arrMailingLabel)
            {
                ct = new ColumnText(cb);
                Phrase addr = new Phrase();
                contentFont = GetCurrentFont(ml.FontFamily, ml.FontPtSize, ml.FontStyleBold, ml.FontStyleItalic, ml.FontStyleUnderline);
                descent = contentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)ml.FontPtSize);

                // The address comes from the first contact row of the student's family. The filter
                // is set on the contacts table's shared DefaultView, which the row loops elsewhere
                // do not read.
                _dsContacts.Tables[1].DefaultView.RowFilter = "FamRefNum=" + _famRefNum;
                DataTable dtMailingAddress = _dsContacts.Tables[1].DefaultView.ToTable();

                // When no contact row matches, the phrase stays empty and the label is blank.
                if (dtMailingAddress.Rows.Count > 0)
                {
                    DataRow dr = dtMailingAddress.Rows[0];
                    string c_name = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
                    string c_address1 = dr["Address"].ToString();
                    string c_address2 = dr["Address2"].ToString();
                    string c_cityStateZip = dr["City"].ToString() + ", " + dr["State"].ToString() + " " + dr["Zip"].ToString();

                    Chunk cname = new Chunk(c_name, contentFont);
                    Chunk csaddr1 = new Chunk(c_address1, contentFont);
                    Chunk ccityStateZip = new Chunk(c_cityStateZip, contentFont);

                    // Label lines are the name, the first address line, then city, state and zip.
                    addr.Add(cname);
                    addr.Add(Chunk.NEWLINE);
                    addr.Add(csaddr1);
                    addr.Add(Chunk.NEWLINE);
                    addr.Add(ccityStateZip);
                }

                // The label block uses the same padding and descent offset as text items.
                ct.SetSimpleColumn(addr, (float)ml.Left + hPad, ps.GetTop((float)(ml.Top + ml.Height)) - descent, ((float)(ml.Left + ml.Width)) - hPad, ps.GetTop((float)ml.Top) - descent, lead * (float)Convert.ToDouble(ml.FontPtSize), GetElementAlignment(ml.FontAlignment));
                ct.Go();
            }
        }
        #endregion

        // The letter page is complete, and the attendance pages start on the next page.
        document.NewPage();

        string _fromDate = "";
        string _toDate = "";

        // The summary date range follows the same priority as the discipline check: absences, then
        // tardies, then the combined item.
        if (_isAbsence)
        {
            _fromDate = GetDateForDayNum(_absences.BeginDay.ToString());
            _toDate = GetDateForDayNum(_absences.EndDay.ToString());
        }
        else if(_isTardy)
        {
            _fromDate = GetDateForDayNum(_tardies.BeginDay.ToString());
            _toDate = GetDateForDayNum(_tardies.EndDay.ToString());
        }
        else if (_isAbsTardy)
        {
            _fromDate = GetDateForDayNum(_absTardies.BeginDay.ToString());
            _toDate = GetDateForDayNum(_absTardies.EndDay.ToString());
        }

        // Absence page: a header, then an optional summary of half-day counts, then optional
        // detail rows.
        if (_absences.Type == "<<AM/PM Attend - Absences>>")
        {
            double _fontSize = 12;
            // The box is split into six columns: AM uses column 0, PM 1, Tot 2, and Days or Date
            // 3. In portrait the width is 512, so each column is about 85.3 points.
            double _width = (double)((double)_absences.Width / (double)6);

            ct = new ColumnText(cb);
            contentFont = GetCurrentFont(_absences.FontFamily, _absences.FontPtSize, _absences.FontStyleBold, _absences.FontStyleItalic, _absences.FontStyleUnderline);
            descent = contentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)_absences.FontPtSize);
            // The same day list and sums as the filtering step, recomputed for the current
            // student.
            ArrayList al = GetAbsenceArray(_stuRefNum);

            AttendanceSums atsums = GetAbsencesCount(al);

            displayText = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            contentFont = GetCurrentFont("Arial", 12 - 2, true, false, false);
            // The header column runs from GetTop(Top + Height + 48) up to GetTop(32). With the
            // portrait box (Top 120, Height 597) that is y 27 to 760, so the school name starts 32
            // points below the page top at the left.
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(20) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(220) - hPad, ps.GetTop(32) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            // A stored value N prints as (2000 + N)-(2001 + N) at the top right.
            int currYear = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 2000;
            int prevYear = currYear + 1;
            displayText = currYear.ToString() + "-" + prevYear.ToString();
            contentFont = GetCurrentFont("Arial", 12 - 2, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(120) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(20) - hPad, ps.GetTop(32) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            string StuRef_Search = "StuRefNum = " + _stuRefNum;
            // The heading fields come from the first row for this student; the student is expected
            // to be in _dtStudents.
            DataRow[] drStu = _dtStudents.Select(StuRef_Search);
            string LFName = drStu[0]["LFName"].ToString();
            string StudentID = drStu[0]["StudentID"].ToString();
            string Grade = drStu[0]["Grade"].ToString();
            string Advisor = drStu[0]["Advisor"].ToString();

            displayText = "Student: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(20) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(70) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = LFName;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(74) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(220) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Student #: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(405) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(345) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = StudentID;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(341) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(305) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Grade: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(285) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(245) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = Grade;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(241) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(225) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Advisor: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(205) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(145) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = Advisor;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(141) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(25) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            if (_absences.IncludeSummary == "Y")
            {
                // The summary title shows the choice label and the begin and end dates, with a
                // note when only full days count.
                displayText = "Attendance Summary: " + _absences.ExcusedChoice + " Day - " + _fromDate + " through Day - " + _toDate;
                if (_absences.OnlyCountFullDays == "Y")
                {
                    displayText += "  Only Include Full Days";
                }

                contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
                // The title column spans the whole box, so the text starts at the box top, y 672
                // in portrait.
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)_absences.Left + hPad, ps.GetTop((float)(_absences.Top + _absences.Height)) - descent, ((float)(_absences.Left + _absences.Width)) - hPad, ps.GetTop((float)_absences.Top) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
                ct.Go();

                // Column headings sit 12 points below the box top. The rule is at Top + 26 and the
                // counts at Top + 27.6, which in portrait is y 660, 646 and about 644.
                ct.SetSimpleColumn(new Phrase("AM", contentFont), (float)(_absences.Left + (0 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (_fontSize))) - descent, (float)(_absences.Left + _absences.Width + (0 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("PM", contentFont), (float)(_absences.Left + (1 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (_fontSize))) - descent, (float)(_absences.Left + _absences.Width + (1 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("Tot", contentFont), (float)(_absences.Left + (2 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (_fontSize))) - descent, (float)(_absences.Left + _absences.Width + (2 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("Days", contentFont), (float)(_absences.Left + (3 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (_fontSize))) - descent, (float)(_absences.Left + _absences.Width + (3 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
                ct.Go();

                cb.MoveTo((float)_absences.Left, ps.GetTop((float)(_absences.Top + 2 + (2 * _fontSize))));
                cb.LineTo((float)(_absences.Left + _absences.Width), ps.GetTop((float)(_absences.Top + 2 + (2 * _fontSize))));
                cb.Stroke();

                displayText = atsums.AmCount.ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absences.Left + (0 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (2.3 * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (0 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();
                displayText = atsums.PmCount.ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absences.Left + (1 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (2.3 * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (1 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();
                displayText = atsums.Total.ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absences.Left + (2 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (2.3 * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (2 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();
                // Days is Total / 2 as a double, so 3 half days shows as 1.5.
                displayText = (atsums.Total / 2).ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absences.Left + (3 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (2.3 * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (3 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();
            }

            if (_absences.IncludeDetail == "Y")
            {
                displayText = "Attendance Detail";
                if (_absences.OnlyCountFullDays == "Y")
                {
                    displayText += " (Full Days Only)";
                }

                contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
                // The detail title is at Top + 48, the headings at Top + 60, the rule at Top + 74,
                // and the rows start at Top + 72, 12 points apart.
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)_absences.Left + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (4 * _fontSize))) - descent, ((float)(_absences.Left + _absences.Width)) - hPad, ps.GetTop((float)(_absences.Top + (4 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();

                ct.SetSimpleColumn(new Phrase("AM", contentFont), (float)(_absences.Left + (0 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (5 * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (0 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("PM", contentFont), (float)(_absences.Left + (1 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (5 * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (1 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("Date", contentFont), (float)(_absences.Left + (3 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (5 * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (3 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                ct.Go();

                cb.MoveTo((float)_absences.Left, ps.GetTop((float)(_absences.Top + 2 + (6 * _fontSize))));
                cb.LineTo((float)(_absences.Left + _absences.Width), ps.GetTop((float)(_absences.Top + 2 + (6 * _fontSize))));
                cb.Stroke();

                // Rows start over after 49. Row n, counting from 0, has its top at GetTop(Top + (6
                // + n) × 12), which in portrait is 600 - 12n and reaches 24 at row 48, so the next
                // row would fall below the page.
                int tooMany = 0;
                for (int x=0;x<al.Count;x++)
                {
                    AttendanceData a = (AttendanceData)al[x];

                    displayText = a.AmCode.ToString();
                    ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absences.Left + (0 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + ((6+tooMany) * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (0 * _width)) - hPad, ps.GetTop((float)(_absences.Top + ((6 + tooMany) * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                    ct.Go();
                    displayText = a.PmCode.ToString();
                    ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absences.Left + (1 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + ((6 + tooMany) * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (1 * _width)) - hPad, ps.GetTop((float)(_absences.Top + ((6 + tooMany) * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                    ct.Go();
                    // The day text goes in column 3, under Date.
                    ct.SetSimpleColumn(new Phrase(a.DetailDayText, contentFont), (float)(_absences.Left + (3 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + ((6 + tooMany) * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (3 * _width)) - hPad, ps.GetTop((float)(_absences.Top + ((6 + tooMany) * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                    ct.Go();
                    tooMany++;
                    if (tooMany >= 49)
                    {
                        tooMany = 0;
                        // After the break the school header, the student line and the detail
                        // headings are drawn again, so each continuation page can stand alone.
                        document.NewPage();

                        displayText = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                        contentFont = GetCurrentFont("Arial", 12 - 2, true, false, false);
                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(20) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(220) - hPad, ps.GetTop(32) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Default"));
                        ct.Go();

                        currYear = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 2000;
                        prevYear = currYear + 1;
                        displayText = currYear.ToString() + "-" + prevYear.ToString();
                        contentFont = GetCurrentFont("Arial", 12 - 2, true, false, false);
                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(120) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(20) - hPad, ps.GetTop(32) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Default"));
                        ct.Go();


                        displayText = "Student: ";
                        contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(20) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(70) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
                        ct.Go();
                        displayText = LFName;
                        contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(74) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(220) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
                        ct.Go();

                        displayText = "Student #: ";
                        contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(405) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(345) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
                        ct.Go();
                        displayText = StudentID;
                        contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(341) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(305) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
                        ct.Go();

                        displayText = "Grade: ";
                        contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(285) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(245) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
                        ct.Go();
                        displayText = Grade;
                        contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(241) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(225) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
                        ct.Go();

                        displayText = "Advisor: ";
                        contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(205) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(145) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Right"));
                        ct.Go();
                        displayText = Advisor;
                        contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(141) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(25) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment("Left"));
                        ct.Go();

                        displayText = "Attendance Detail";
                        if (_absences.OnlyCountFullDays == "Y")
                        {
                            displayText += " (Full Days Only)";
                        }

                        contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
                        ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)_absences.Left + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (4 * _fontSize))) - descent, ((float)(_absences.Left + _absences.Width)) - hPad, ps.GetTop((float)(_absences.Top + (4 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                        ct.Go();

                        ct.SetSimpleColumn(new Phrase("AM", contentFont), (float)(_absences.Left + (0 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (5 * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (0 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                        ct.Go();
                        ct.SetSimpleColumn(new Phrase("PM", contentFont), (float)(_absences.Left + (1 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (5 * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (1 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                        ct.Go();
                        ct.SetSimpleColumn(new Phrase("Date", contentFont), (float)(_absences.Left + (3 * _width)) + hPad, ps.GetTop((float)(_absences.Top + _absences.Height + (5 * _fontSize))) - descent, (float)(_absences.Left + _absences.Width + (3 * _width)) - hPad, ps.GetTop((float)(_absences.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absences.FontPtSize), GetElementAlignment(_absences.FontAlignment));
                        ct.Go();

                        cb.MoveTo((float)_absences.Left, ps.GetTop((float)(_absences.Top + 2 + (6 * _fontSize))));
                        cb.LineTo((float)(_absences.Left + _absences.Width), ps.GetTop((float)(_absences.Top + 2 + (6 * _fontSize))));
                        cb.Stroke();
                    }
                }
            }
            // Every attendance section ends with a page break.
            document.NewPage();
        }

        // Tardy page, with the same parts as the absence page, counting TE and TU half days.
        if (_tardies.Type == "<<AM/PM Attend - Tardies>>")
        {
            double _fontSize = 12;
            double _width = (double)((double)_tardies.Width / (double)6);

            // The header positions below are the same as on the absence page.
            ct = new ColumnText(cb);
            contentFont = GetCurrentFont(_tardies.FontFamily, _tardies.FontPtSize, _tardies.FontStyleBold, _tardies.FontStyleItalic, _tardies.FontStyleUnderline);
            descent = contentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)_tardies.FontPtSize);
            ArrayList al = GetTardyArray(_stuRefNum);

            AttendanceSums atsums = GetTardiesCount(al);

            displayText = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            contentFont = GetCurrentFont("Arial", 12 - 2, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(20) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(220) - hPad, ps.GetTop(32) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            int currYear = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 2000;
            int prevYear = currYear + 1;
            displayText = currYear.ToString() + "-" + prevYear.ToString();
            contentFont = GetCurrentFont("Arial", 12 - 2, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(120) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(20) - hPad, ps.GetTop(32) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            string StuRef_Search = "StuRefNum = " + _stuRefNum;
            DataRow[] drStu = _dtStudents.Select(StuRef_Search);
            string LFName = drStu[0]["LFName"].ToString();
            string StudentID = drStu[0]["StudentID"].ToString();
            string Grade = drStu[0]["Grade"].ToString();
            string Advisor = drStu[0]["Advisor"].ToString();

            displayText = "Student: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(20) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(70) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = LFName;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(74) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(220) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Student #: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(405) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(345) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = StudentID;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(341) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(305) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Grade: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(285) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(245) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = Grade;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(241) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(225) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Advisor: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(205) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(145) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = Advisor;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(141) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(25) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            // The summary shows the tardy choice label and the same date range chosen above.
            if (_tardies.IncludeSummary == "Y")
            {
                displayText = "Attendance Summary: " + _tardies.ExcusedChoice + " Day - " + _fromDate + " through Day - " + _toDate;
                if (_tardies.OnlyCountFullDays == "Y")
                {
                    displayText += "  Only Include Full Days";
                }

                contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)_tardies.Left + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height)) - descent, ((float)(_tardies.Left + _tardies.Width)) - hPad, ps.GetTop((float)_tardies.Top) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
                ct.Go();

                ct.SetSimpleColumn(new Phrase("AM", contentFont), (float)(_tardies.Left + (0 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (_fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (0 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("PM", contentFont), (float)(_tardies.Left + (1 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (_fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (1 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("Tot", contentFont), (float)(_tardies.Left + (2 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (_fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (2 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("Days", contentFont), (float)(_tardies.Left + (3 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (_fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (3 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment("Left"));
                ct.Go();

                cb.MoveTo((float)_absences.Left, ps.GetTop((float)(_absences.Top + 2 + (2 * _fontSize))));
                cb.LineTo((float)(_absences.Left + _absences.Width), ps.GetTop((float)(_absences.Top + 2 + (2 * _fontSize))));
                cb.Stroke();

                displayText = atsums.AmCount.ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_tardies.Left + (0 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (2.3 * _fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (0 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();
                displayText = atsums.PmCount.ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_tardies.Left + (1 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (2.3 * _fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (1 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();
                displayText = atsums.Total.ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_tardies.Left + (2 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (2.3 * _fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (2 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();
                // Days is Total / 2 as a double.
                displayText = (atsums.Total / 2).ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_tardies.Left + (3 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (2.3 * _fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (3 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();
            }

            // Detail rows follow the headings one per day, 12 points apart.
            if (_tardies.IncludeDetail == "Y")
            {
                displayText = "Attendance Detail";
                if (_tardies.OnlyCountFullDays == "Y")
                {
                    displayText += " (Full Days Only)";
                }

                contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)_tardies.Left + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (4 * _fontSize))) - descent, ((float)(_tardies.Left + _tardies.Width)) - hPad, ps.GetTop((float)(_tardies.Top + (4 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();

                ct.SetSimpleColumn(new Phrase("AM", contentFont), (float)(_tardies.Left + (0 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (5 * _fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (0 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("PM", contentFont), (float)(_tardies.Left + (1 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (5 * _fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (1 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("Date", contentFont), (float)(_tardies.Left + (3 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + (5 * _fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (3 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                ct.Go();

                cb.MoveTo((float)_absences.Left, ps.GetTop((float)(_absences.Top + 2 + (6 * _fontSize))));
                cb.LineTo((float)(_absences.Left + _absences.Width), ps.GetTop((float)(_absences.Top + 2 + (6 * _fontSize))));
                cb.Stroke();

                // Row x is placed at (6 + x) × 12 below the box top.
                for(int x=0; x<al.Count; x++)
                {
                    AttendanceData a = (AttendanceData)al[x];

                    displayText = a.AmCode.ToString();
                    ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_tardies.Left + (0 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + ((6+x) * _fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (0 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + ((6 + x) * _fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                    ct.Go();
                    displayText = a.PmCode.ToString();
                    ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_tardies.Left + (1 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + ((6 + x) * _fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (1 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + ((6 + x) * _fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                    ct.Go();
                    ct.SetSimpleColumn(new Phrase(a.DetailDayText, contentFont), (float)(_tardies.Left + (3 * _width)) + hPad, ps.GetTop((float)(_tardies.Top + _tardies.Height + ((6 + x) * _fontSize))) - descent, (float)(_tardies.Left + _tardies.Width + (3 * _width)) - hPad, ps.GetTop((float)(_tardies.Top + ((6 + x) * _fontSize))) - descent, lead * (float)Convert.ToDouble(_tardies.FontPtSize), GetElementAlignment(_tardies.FontAlignment));
                    ct.Go();
                }
            }
            document.NewPage();
        }

        // Combined absence and tardy page, counting AE, AU, TE and TU half days.
        if (_absTardies.Type == "<<AM/PM Attend - Abs/Tdy>>")
        {
            double _fontSize = 12;
            double _width = (double)((double)_absTardies.Width / (double)6);

            ct = new ColumnText(cb);
            contentFont = GetCurrentFont(_absTardies.FontFamily, _absTardies.FontPtSize, _absTardies.FontStyleBold, _absTardies.FontStyleItalic, _absTardies.FontStyleUnderline);
            descent = contentFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", (float)_absTardies.FontPtSize);
            // The day list uses the combined item's range and choice.
            ArrayList al = GetAbsTardyArray(_stuRefNum);

            AttendanceSums atsums = GetAbsTardiesCount(al);

            displayText = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            contentFont = GetCurrentFont("Arial", 12 - 2, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(20) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(220) - hPad, ps.GetTop(32) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            int currYear = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 2000;
            int prevYear = currYear + 1;
            displayText = currYear.ToString() + "-" + prevYear.ToString();
            contentFont = GetCurrentFont("Arial", 12 - 2, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(120) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(20) - hPad, ps.GetTop(32) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Default"));
            ct.Go();

            string StuRef_Search = "StuRefNum = " + _stuRefNum;
            DataRow[] drStu = _dtStudents.Select(StuRef_Search);
            string LFName = drStu[0]["LFName"].ToString();
            string StudentID = drStu[0]["StudentID"].ToString();
            string Grade = drStu[0]["Grade"].ToString();
            string Advisor = drStu[0]["Advisor"].ToString();

            displayText = "Student: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(20) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(70) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = LFName;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetLeft(74) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetLeft(220) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Student #: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(405) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(345) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = StudentID;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(341) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(305) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Grade: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(285) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(245) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = Grade;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(241) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(225) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            displayText = "Advisor: ";
            contentFont = GetCurrentFont("Arial", 12 - 3, true, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(205) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(145) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Right"));
            ct.Go();
            displayText = Advisor;
            contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
            ct.SetSimpleColumn(new Phrase(displayText, contentFont), ps.GetRight(141) + hPad, ps.GetTop((float)((_absences.Top + _absences.Height + (4 * _fontSize)))) - descent, ps.GetRight(25) - hPad, ps.GetTop(56) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
            ct.Go();

            // The summary shows the combined choice label, the date range and the full-day note.
            if (_absTardies.IncludeSummary == "Y")
            {
                displayText = "Attendance Summary: " + _absTardies.ExcusedChoice + " Day - " + _fromDate + " through Day - " + _toDate;
                if (_absTardies.OnlyCountFullDays == "Y")
                {
                    displayText += "  Only Include Full Days";
                }

                contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)_absTardies.Left + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height)) - descent, ((float)(_absTardies.Left + _absTardies.Width)) - hPad, ps.GetTop((float)_absTardies.Top) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
                ct.Go();

                ct.SetSimpleColumn(new Phrase("AM", contentFont), (float)(_absTardies.Left + (0 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (_fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (0 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("PM", contentFont), (float)(_absTardies.Left + (1 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (_fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (1 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("Tot", contentFont), (float)(_absTardies.Left + (2 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (_fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (2 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("Days", contentFont), (float)(_absTardies.Left + (3 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (_fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (3 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + (_fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment("Left"));
                ct.Go();

                cb.MoveTo((float)_absences.Left, ps.GetTop((float)(_absences.Top + 2 + (2 * _fontSize))));
                cb.LineTo((float)(_absences.Left + _absences.Width), ps.GetTop((float)(_absences.Top + 2 + (2 * _fontSize))));
                cb.Stroke();

                displayText = atsums.AmCount.ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absTardies.Left + (0 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (2.3 * _fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (0 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();
                displayText = atsums.PmCount.ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absTardies.Left + (1 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (2.3 * _fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (1 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();
                displayText = atsums.Total.ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absTardies.Left + (2 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (2.3 * _fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (2 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();
                // Days is Total / 2 as a double.
                displayText = (atsums.Total / 2).ToString();
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absTardies.Left + (3 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (2.3 * _fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (3 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + (2.3 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();
            }

            // Detail rows follow the headings one per day, 12 points apart.
            if (_absTardies.IncludeDetail == "Y")
            {
                displayText = "Attendance Detail";
                if (_absTardies.OnlyCountFullDays == "Y")
                {
                    displayText += " (Full Days Only)";
                }

                contentFont = GetCurrentFont("Arial", 12 - 3, false, false, false);
                ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)_absTardies.Left + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (4 * _fontSize))) - descent, ((float)(_absTardies.Left + _absTardies.Width)) - hPad, ps.GetTop((float)(_absTardies.Top + (4 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();

                ct.SetSimpleColumn(new Phrase("AM", contentFont), (float)(_absTardies.Left + (0 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (5 * _fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (0 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("PM", contentFont), (float)(_absTardies.Left + (1 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (5 * _fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (1 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();
                ct.SetSimpleColumn(new Phrase("Date", contentFont), (float)(_absTardies.Left + (3 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + (5 * _fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (3 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + (5 * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                ct.Go();

                cb.MoveTo((float)_absences.Left, ps.GetTop((float)(_absences.Top + 2 + (6 * _fontSize))));
                cb.LineTo((float)(_absences.Left + _absences.Width), ps.GetTop((float)(_absences.Top + 2 + (6 * _fontSize))));
                cb.Stroke();

                // Row x is placed at (6 + x) × 12 below the box top.
                for (int x = 0; x < al.Count; x++)
                {
                    AttendanceData a = (AttendanceData)al[x];

                    displayText = a.AmCode.ToString();
                    ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absTardies.Left + (0 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + ((6+x) * _fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (0 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + ((6 + x) * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                    ct.Go();
                    displayText = a.PmCode.ToString();
                    ct.SetSimpleColumn(new Phrase(displayText, contentFont), (float)(_absTardies.Left + (1 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + ((6 + x) * _fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (1 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + ((6 + x) * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                    ct.Go();
                    ct.SetSimpleColumn(new Phrase(a.DetailDayText, contentFont), (float)(_absTardies.Left + (3 * _width)) + hPad, ps.GetTop((float)(_absTardies.Top + _absTardies.Height + ((6 + x) * _fontSize))) - descent, (float)(_absTardies.Left + _absTardies.Width + (3 * _width)) - hPad, ps.GetTop((float)(_absTardies.Top + ((6 + x) * _fontSize))) - descent, lead * (float)Convert.ToDouble(_absTardies.FontPtSize), GetElementAlignment(_absTardies.FontAlignment));
                    ct.Go();
                }
            }
            // The combined section ends with a page break like the others.
            document.NewPage();
        }

        // A final page break before returning; the callers add their own break after each student.
        document.NewPage();

        // The same document comes back, and the callers keep using it for the next student.
        return document;
    }
}
