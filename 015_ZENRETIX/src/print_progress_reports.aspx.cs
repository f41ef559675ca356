/*
 * Serves a page that picks stored progress reports by a date range plus one of five student
 * filters, previews which report batches match, then emails matching reports to students' mailing
 * contacts and builds a downloadable PDF of the ones not emailed. GetProgressReportDataFiltered
 * turns the form into one query that returns a row per report per mailing contact. The preview and
 * the print handler both call it, so they see the same selection. The print handler sends mail
 * first and marks each sent row EmailSent, then renders only the unsent rows into the PDF, grouped
 * by student and family. In email mode it also writes an audit record. ManageSelect and the email
 * checkbox handler keep the visible filter and email controls in step with the chosen mode.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Collections;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;
using Ionic.Zip;
using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;
using GalmeNia;
using NorleTro;

public class print_progress_reports : System.Web.UI.Page
{
    #region Constants

    /// <summary>
    /// Opening wrapper put before each group of report fragments, so that HTMLWorker parses the
    /// group as one document with a small default font.
    /// </summary>
    private const string DOCUMENT_HTML_START = "<html>" +
                                               "<head>" +
                                               "</head>" +
                                               "<body>" +
                                               "<font face=\"MS Sans Serif\" size=\"-2\">";
    /// <summary>
    /// Closing tags that match DOCUMENT_HTML_START. They are appended just before each group is
    /// rewritten and parsed.
    /// </summary>
    private const string DOCUMENT_HTML_END = "</font>" +
                                             "</body>" +
                                             "</html>";

    #endregion

    #region Controls

    protected progress ucProgress;
    /// <summary>
    /// Fields bound by ID to controls declared in the page markup. The handlers below read and set
    /// them directly, so renaming one here means renaming it in the markup too.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.Label lbl_date_from;
    protected global::System.Web.UI.WebControls.TextBox txt_date_from;
    protected global::System.Web.UI.WebControls.ImageButton img_btn1;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::System.Web.UI.WebControls.Label lbl_date_to;
    protected global::System.Web.UI.WebControls.TextBox txt_date_to;
    protected global::System.Web.UI.WebControls.ImageButton img_btn2;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_sequential;
    protected global::System.Web.UI.WebControls.Label lbl_student;
    protected global::System.Web.UI.WebControls.Label lbl_student_from;
    protected global::System.Web.UI.WebControls.TextBox txt_student_from;
    protected global::System.Web.UI.WebControls.Label lbl_student_to;
    protected global::System.Web.UI.WebControls.TextBox txt_student_to;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_grade;
    protected global::System.Web.UI.WebControls.Label lbl_grade;
    protected global::System.Web.UI.WebControls.Label lbl_grade_from;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected global::System.Web.UI.WebControls.Label lbl_grade_to;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_to;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_advisor;
    protected global::System.Web.UI.WebControls.Label lbl_advisor;
    protected global::System.Web.UI.WebControls.Label lbl_advisor_from;
    protected global::System.Web.UI.WebControls.TextBox txt_advisor_from;
    protected global::System.Web.UI.WebControls.Label lbl_advisor_to;
    protected global::System.Web.UI.WebControls.TextBox txt_advisor_to;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_teacher;
    protected global::System.Web.UI.WebControls.Label lbl_teacher;
    protected global::System.Web.UI.WebControls.DropDownList ddl_teacher;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_random;
    protected global::System.Web.UI.WebControls.Label lbl_find;
    protected global::System.Web.UI.WebControls.TextBox txt_find;
    protected global::AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected global::System.Web.UI.WebControls.Label lbl_students_to_print;
    protected global::System.Web.UI.WebControls.ListBox lbox_student_names;
    protected global::System.Web.UI.WebControls.ListBox lbox_student_sub;
    protected global::System.Web.UI.WebControls.CheckBox cb_mailing_label;
    protected global::System.Web.UI.WebControls.CheckBox cb_print_job;
    protected global::System.Web.UI.WebControls.Panel pnl_EmailSettings;
    protected global::System.Web.UI.UpdatePanel up_Email;
    protected global::System.Web.UI.WebControls.CheckBox cb_email;
    protected global::System.Web.UI.WebControls.Label lbl_reply_to;
    protected global::System.Web.UI.WebControls.TextBox txt_reply_to;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_cc;
    protected global::System.Web.UI.WebControls.Label lbl_cc;
    protected global::System.Web.UI.WebControls.TextBox txt_cc;
    protected global::System.Web.UI.WebControls.Label lbl_bcc;
    protected global::System.Web.UI.WebControls.TextBox txt_bcc;
    protected global::System.Web.UI.WebControls.Label lbl_email_attachments;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload2;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_email_message;
    protected global::System.Web.UI.WebControls.Label lbl_Email_Message;
    protected global::Telerik.Web.UI.RadEditor rad_editor_email_body;
    protected global::System.Web.UI.WebControls.Button btn_preview;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.Label lbl_title;
    protected global::System.Web.UI.WebControls.Label lbl_date_range;
    protected global::System.Web.UI.WebControls.Label lbl_selection;
    protected global::System.Web.UI.WebControls.GridView gv_main;
    protected global::System.Web.UI.WebControls.Label lbl_message;

    #endregion

    #region Event Handlers

    /// <summary>
    /// Runs on every request. The first visit also sets up the form: the district gate, today's
    /// dates, client-side list search, the email controls (disabled), and grade mode.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Register The Print Button For A Full Postback So The File Download Works From Within The Update Panel
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_print);

        // Initial setup runs only on the first GET. Postbacks keep the user's entries through view
        // state.
        if (!Page.IsPostBack)
        {
            // Determine If The User Is Logged In Or Not
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // Logged into a district: show the tool and continue with the setup below.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }
            else
            {
                // Not logged into a district: show only the notice panel.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;

                // Leaves the form unseeded and the select mode unset, so none of the filter
                // placeholders are configured.
                return;
            }

            // Make Sure The User Has The Correct Privileges For Using This Tool
            CurrentUserSettings currUser;
            // Fetches the current user's settings at privilege level 3. The returned object is not
            // used further in this method.
            currUser = CurrentUserSettings.GetCurrentUserPriv(3);

            // Builds month/day/year with no zero padding, for example a single-digit month and day
            // give "3/7/" followed by the year. Both date boxes start on this same day.
            string strToday = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year.ToString();

            txt_date_from.Text = strToday;
            txt_date_to.Text = strToday;

            string eventarg = txt_find.ClientID.ToString();
            string listbx = lbox_student_names.ClientID.ToString();
            // On every key press the client-side ListBoxFind gets the client IDs of the search box
            // and the student list box, so typing filters or locates names without a postback.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + eventarg + "' , '" + listbx + "');");

            string cb_email_eventarg = cb_email.ClientID.ToString();
            // Email starts off. The reply-to, Cc and Bcc boxes are disabled and styled read-only,
            // and the message editor is hidden, until cb_email is checked.
            cb_email.Checked = false;
            txt_reply_to.Enabled = false;
            txt_reply_to.CssClass = "textbox_readonly";
            txt_cc.Enabled = false;
            txt_cc.CssClass = "textbox_readonly";
            txt_bcc.Enabled = false;
            txt_bcc.CssClass = "textbox_readonly";
            ph_email_message.Visible = false;

            // Seed Print Mode - By Grade
            rbl_select.SelectedValue = "G";

            // Show Email Reply To Settings From The Saved Preference
            txt_reply_to.Text = Common.LoadPreference("StudentProgressReport_ReplyTo", "");

            // Shows the grade placeholder and loads both grade lists for the seeded "G" mode.
            ManageSelect();
        }
    }

    // Only Whole Numbers Are Placed Into The Query; Anything Else Matches Nothing
    protected string ToSqlInteger(string value)
    {
        // Converts free text into a SQL literal. "042" becomes "42", while "12a", "" or "1.5"
        // become NULL. A BETWEEN or IN that compares against NULL matches no rows, so bad input
        // returns an empty selection.
        long number;
        if (long.TryParse(value, out number))
        {
            // Invariant culture keeps the digits plain, with no group separators or locale signs,
            // so the result is always a valid MySQL integer literal.
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        return "NULL";
    }

    /// <summary>
    /// Builds and runs the selection query for the current form state. It returns one row per
    /// progress report per qualifying mailing contact, with reportHTML as bytes and the EmailSent
    /// and Reason columns ready for the print handler to fill in. As a side effect it fills the
    /// date-range and selection description labels.
    /// </summary>
    protected DataTable GetProgressReportDataFiltered()
    {
        // The report table name depends on the year and building; the students table name depends
        // on the year. The contact tables have fixed names.
        string TableGradebookProgressReports = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office");
        string TableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string TableContacts = "Contacts";
        string TableStuContactRef = "StuContactRef";

        // Used unquoted in the WHERE clause, so the report rows are limited to students of the
        // current building.
        string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Grade 
        string gradeFrom = ddl_grade_from.SelectedValue;
        string gradeTo = ddl_grade_to.SelectedValue;
        // Student ID
        string studentFrom = txt_student_from.Text;
        string studentTo = txt_student_to.Text;

        // Advisor
        string advisorFrom = txt_advisor_from.Text;
        string advisorTo = txt_advisor_to.Text;

        // Random Student Selection
        string studentEntry = "";
        // Random mode: every value in the picked list passes through ToSqlInteger and is joined
        // with commas. Picks 101 and 205 give "101,205". A value that is not a number becomes NULL
        // inside the list.
        string studentEntries = "";
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                studentEntry = lbox_student_sub.Items[i].Value;
                studentEntries = studentEntries + ToSqlInteger(studentEntry) + ",";
            }

            // Drops the trailing comma left by the loop. This only runs when at least one student
            // was picked.
            studentEntries = studentEntries.Remove(studentEntries.Length - 1, 1);
        }

        // One of S (sequential IDs), R (random picks), G (grade range), A (advisor/homeroom range)
        // or T (teacher). Any other value leaves the WHERE and ORDER BY additions empty.
        string strSelect = rbl_select.SelectedValue;
        string strWhere = "";
        string strOrderBy = "";
        string strSelectionDescription = "";

        switch (strSelect)
        {
            case "S":
                // Inclusive ID range, restricted to member students and excluding grade 98.
                strWhere = "AND s.StudentID BETWEEN " + ToSqlInteger(studentFrom) + " AND " + ToSqlInteger(studentTo) + " AND s.IsMember = 1 AND s.Grade <> 98 ";
                // REPLACE with the doubled quote strips apostrophes from last names before
                // sorting, so a name written with an apostrophe sorts as if it had none.
                strOrderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, scr.FamilyNumber, p.ReportDate, p.CourseNumber";
                strSelectionDescription = "Sequential Students with Student IDs between " + studentFrom +
                                          " and " + studentTo;
                break;
            case "R":
                // Random mode has no member or grade filter. Any listed ID qualifies.
                strWhere = "AND s.StudentID IN (" + studentEntries + ") ";
                // FIND_IN_SET returns each ID's position in the picked list, so the rows come back
                // in the order the user added the students.
                strOrderBy = " ORDER BY FIND_IN_SET(s.StudentID, '" + studentEntries + "'), scr.FamilyNumber, p.ReportDate, p.CourseNumber";
                strSelectionDescription = "Random Students";
                break;
            case "G":
                // Grade mode always requires member students. The grade condition is appended
                // below.
                strWhere = "AND s.IsMember = 1 ";

                // KINDERGARTEN - Has Its Own Formating
                if (gradeFrom.Contains("K") && gradeTo.Contains("K"))
                {
                    // Grade From / To Includes The 'K'
                    string strKindergartenFrom = ToSqlInteger(gradeFrom.Substring(1, 1));
                    // Kindergarten values carry a group digit as their second character. "K2"
                    // yields 2, and "K0" yields 0. Values containing K must therefore be at least
                    // two characters long.
                    string strKindergartenEnd = ToSqlInteger(gradeTo.Substring(1, 1));

                    // From a non-zero group to "K0": group 0 is included together with groups from
                    // the start group up to 6. For example, K3 to K0 gives groups 0 and 3 through
                    // 6, all at Grade 0.
                    if (strKindergartenFrom != "0" && strKindergartenEnd == "0")
                    {
                        strWhere = strWhere + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + strKindergartenFrom + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        // Both ends are ordinary kindergarten groups, so a plain inclusive range
                        // over KindergartenGroup at Grade 0 is used. K1 to K4 gives groups 1
                        // through 4.
                        strWhere = strWhere + "AND s.KindergartenGroup BETWEEN " + strKindergartenFrom + " AND " + strKindergartenEnd + " AND s.Grade = 0 ";
                    }
                }
                else if (gradeFrom.Contains("K") && !gradeTo.Contains("K"))
                {
                    // Kindergarten Group Through A Regular Grade
                    string strKindergartenFrom = ToSqlInteger(gradeFrom.Substring(1, 1));
                    // The range starts in kindergarten and ends at a numbered grade.
                    if (strKindergartenFrom != "0")
                    {
                        // A non-zero start group takes groups from it through 6, plus group 0, all
                        // at Grade 0, and then grades 1 through the end grade. K2 to 5 gives
                        // kindergarten groups 0 and 2–6 plus grades 1–5.
                        strWhere = strWhere + "AND (((s.KindergartenGroup BETWEEN " + strKindergartenFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlInteger(gradeTo) + ")) ";
                    }
                    else
                    {
                        // A start group of "0" takes only kindergarten group 0, plus grades 1
                        // through the end grade.
                        strWhere = strWhere + "AND ((s.KindergartenGroup = " + strKindergartenFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlInteger(gradeTo) + ")) ";
                    }
                }
                else
                {
                    // Two numeric grades give a plain inclusive range. A value that contains no K
                    // but is not numeric turns into NULL and matches nothing.
                    strWhere = strWhere + "AND s.Grade BETWEEN " + ToSqlInteger(gradeFrom) + " AND " + ToSqlInteger(gradeTo) + " ";
                }

                // Orders by grade first, so the PDF and the emails go grade by grade, then by
                // name. Family number keeps each contact's rows together.
                strOrderBy = " ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, scr.FamilyNumber, p.ReportDate, p.CourseNumber";

                // Uses the visible text of the dropdowns, not their values, so the label shows
                // what the user picked.
                strSelectionDescription = "By Grades: " + ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;
                break;
            case "A":
                strWhere = "AND s.Homeroom BETWEEN " + ToSqlInteger(advisorFrom) + " AND " + ToSqlInteger(advisorTo) + " AND s.IsMember = 1 AND s.Grade <> 98 ";
                strOrderBy = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, scr.FamilyNumber, p.ReportDate, p.CourseNumber";
                strSelectionDescription = "By Advisor";
                break;
            case "T":
                strWhere = "AND p.TeacherNumber = " + ToSqlInteger(ddl_teacher.SelectedValue) + " AND s.IsMember = 1 AND s.Grade <> 98 ";
                strOrderBy = " ORDER BY p.TeacherNumber, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, scr.FamilyNumber, p.ReportDate, p.CourseNumber";
                strSelectionDescription = "By Teacher";
                break;
        }

        // Prepare Selection Dates
        lbl_date_range.Text = "Date Range:  " + txt_date_from.Text + " to " + txt_date_to.Text;
        // Shown above the preview grid. The print path sets it too, but does not display it.
        lbl_selection.Text = "Selection is:  " + strSelectionDescription;

        // Both dates are converted to MySQL format by the shared helper and escaped before they
        // are quoted into the query. The filter compares DATE(ReportDate), so time parts are
        // ignored and both ends are inclusive.
        string strFrom = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_date_from.Text));
        string strTo = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_date_to.Text));

        // Report HTML May Be Stored Compressed
        string strAppendHTMLField = "";
        // Stored report HTML is decompressed in the query when compression is on. Either way the
        // column comes back under the name reportHTML, and the print path reads it as a byte
        // array.
        if(SqlGenericFunctions.IsCompressionEnabled())
        {
            strAppendHTMLField = ", UNCOMPRESS(p.reportHTML)";
        }
        else
        {
            strAppendHTMLField = " , p.reportHTML";
        }

        // DISTINCT collapses exact duplicate rows only. Rows for the same report still repeat once
        // per contact, because the contact columns differ. Only contact links flagged for
        // mailings, of record type 1, and in use are joined. EmailSent starts at 0, and Reason is
        // 40 spaces; the print handler overwrites both.
        DataTable dtGradePRSelected = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
              "SELECT DISTINCT 'Y' AS Print , "
            + "p.StuRefNum , "
            + "s.StudentID , "
            + "CONCAT(IFNULL(s.FirstName,''), ' ', IFNULL(s.LastName,'')) AS StudentName , "
            + "p.ProgressReportID "
            + strAppendHTMLField + " AS reportHTML , "
            + "p.TeacherNumber , "
            + "p.CourseNumber , "
            + "p.CourseSectionID , "
            + "p.GradeTermCode , "
            + "p.ReportDate , "
            + "scr.FamilyNumber , "
            + "c.FamRefNum , "
            + "CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , "
            + "c.Address AS ContactAddress1 , "
            + "c.Address2 AS ContactAddress2 , "
            + "CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS ContactCSZ , "
            + "c.Email AS ContactEmail1 , "
            + "c.Email2 AS ContactEmail2 , "
            + "c.Email3 AS ContactEmail3 , "
            + "c.Email4 AS ContactEmail4 , "
            + "c.Email5 AS ContactEmail5 , "
            + "c.Email6 AS ContactEmail6 , "
            + "c.Email7 AS ContactEmail7 , "
            + "c.Email8 AS ContactEmail8 , "
            + "0 AS EmailSent , "
            + "SPACE(40) AS Reason "

            + "FROM " + TableGradebookProgressReports + " p "
            + "JOIN " + TableStudents + " s ON p.StuRefNum = s.StuRefNum"
            + " JOIN " + TableStuContactRef + " scr  ON s.StuRefNum = scr.StuRefNum "
            + " JOIN " + TableContacts + " c  ON scr.FamRefNum = c.FamRefNum "

            + "WHERE DATE(ReportDate) BETWEEN '" + strFrom + "' AND '" + strTo + "' "
            + "AND s.DbBuildingNumber = " + buildingNumber + " "
            + "AND scr.IsIncludeInMailings = 1 AND scr.RecordType = 1 AND scr.IsUsed = 1 " + strWhere
            + strOrderBy + ";");

        // An empty table means nothing matched. The preview shows zero selected, and the print
        // handler alerts and stops.
        return dtGradePRSelected;
    }

    /// <summary>
    /// Returns every student/report pair in this year's building report table. It is used only to
    /// count how many student reports belong to each report batch.
    /// </summary>
    protected DataTable GetProgressReportDataAll()
    {
        string TableGradebookProgressReports = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office");

        // Unfiltered: date, mode and membership do not apply to these counts.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , ProgressReportID FROM "
            + TableGradebookProgressReports + ";");
    }

    /// <summary>
    /// The preview button only refreshes the grid and its labels. It neither sends mail nor writes
    /// any file.
    /// </summary>
    protected void btn_preview_Click(object sender, EventArgs e)
    {
        LoadProgressReports();
    }

    /// <summary>
    /// Lists every report batch in the table with a teacher name, marks each batch as Print Y/N
    /// depending on whether the current filter reaches it, and counts its student reports. It then
    /// binds the grid with selected batches first. The row-delete handler also calls it to refresh
    /// after a delete.
    /// </summary>
    protected void LoadProgressReports()
    {
        // Create Reference To Progress Report Table
        string TableGradebookProgressReports = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office");
        // The teacher table is joined with LEFT JOIN, so a batch whose teacher number has no match
        // still appears, with an empty Teacher.
        string TableSysInfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Get DataTable Of All Progress Reports Selected
        DataTable dtGradePRSelected = GetProgressReportDataFiltered();

        // Get DataTable Of All Progress Reports
        DataTable dtGradePRAll = GetProgressReportDataAll();

        // Get DataTable Of All Progress Reports For The Date (Selected or Not Selected)
        DataTable dtGradePR = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT 'Y' AS Print , "
            + "p.ProgressReportID , "
            + "p.ProgressReportName , "
            + "IFNULL(p.TeacherNumber, 0) AS TeacherNumber , "
            + "t.Teacher , "
            + "DATE_FORMAT(p.ReportDate, '%m/%d/%Y') AS ReportDate , "
            + "'XXXX' AS StudentProgressReports "

            + "FROM " + TableGradebookProgressReports + " p LEFT JOIN " + TableSysInfoTeachers + " t ON p.TeacherNumber = t.TeacherNumber;");

        // Counts the batches that have at least one filtered row. It becomes the first number in
        // the summary message.
        int prsSelected = 0;
        // One pass over every batch. Each pass runs two Select scans over the in-memory tables, so
        // the cost grows with batches times rows.
        for (int i = 0; i < dtGradePR.Rows.Count; i++)
        {
            // The ID is an integer, so the filter expression below is always a plain numeric
            // comparison.
            int ProgressReportID = Convert.ToInt32(dtGradePR.Rows[i]["ProgressReportID"]);

            // Determine if Progress Report is Selected
            if (dtGradePRSelected.Select("ProgressReportID = " + ProgressReportID).Length > 0)
            {
                // At least one filtered row references this batch, so the print run will draw from
                // it.
                dtGradePR.Rows[i]["Print"] = "Y";
                prsSelected++;
            }
            else
            {
                // The filter reaches no student in this batch, so the grid flags it as not
                // printed.
                dtGradePR.Rows[i]["Print"] = "N";
            }

            // Determine Student Progress Report Count For The Chosen Progress Report
            int count = dtGradePRAll.Select("ProgressReportID = " + ProgressReportID).Length;
            // Replaces the placeholder text with the number of student rows stored for this batch,
            // whatever the filter. A batch with 25 stored student rows shows "25" even if only 3
            // are selected.
            dtGradePR.Rows[i]["StudentProgressReports"] = count.ToString();
        }

        // Prepare The DataView
        dtGradePR.DefaultView.Sort = "Print DESC, ReportDate";

        // Sorted with Y ahead of N. ReportDate is a formatted mm/dd/yyyy string, so within each
        // group the dates sort as text, month first, and not in calendar order across years.
        gv_main.DataSource = dtGradePR.DefaultView;
        gv_main.DataBind();

        lbl_title.Visible = true;
        lbl_date_range.Visible = true;
        lbl_selection.Visible = true;
        // For example, 3 selected batches out of 8 rows gives "This process will draw from 3 of
        // the 8 available progress report files."
        lbl_message.Text = "This process will draw from " + prsSelected + " of the " + dtGradePR.Rows.Count + " available progress report files.";

        // The data panel is updated explicitly, so this partial postback redraws the grid and
        // labels.
        update_panel_data.Update();
    }

    /// <summary>
    /// Runs a full print job. It re-queries the selection; when email is on, it sends one message
    /// per selected row that has a valid contact address. It then writes every unsent row to a
    /// temporary PDF, optionally with mailing labels and blank pages for duplex, logs an audit
    /// record in email mode, and streams the PDF back as a download.
    /// </summary>
    protected void btn_print_Click(object sender, EventArgs e)
    {
        // Requires a user object already stored in session under "currUserObject". Without one the
        // cast or member access throws before any work starts.
        string UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string buildingName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string districtNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Get DataTable Of All Progress Reports Selected
        DataTable dtGradePRSelected = GetProgressReportDataFiltered();

        // Setup local variables based on the productivity options
        string customHeaderLeft = "";
        string customHeaderRight = "";
        string customFooterLeft = "";
        string customFooterRight = "";
        // Checkbox states are captured once at the start, so the same values apply throughout the
        // email and PDF passes.
        bool cb_mailing_label_checked = cb_mailing_label.Checked;
        bool cb_print_job_checked = cb_print_job.Checked;
        bool cb_email_checked = cb_email.Checked;
        float extraCR;
        string strMessage;
        // Line-height factor. Multiplied by the 8-point size it gives a 9.6-point leading for the
        // mailing label lines.
        float currentFontLeading = 1.2f;
        string temp1 = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string temp2 = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // School year label: the session year followed by the next year, joined with a hyphen.
        // Used in the PDF heading and the audit record.
        string temp3 = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() +
            "-" +
            (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        // Today's date, month/day/year with no padding, printed in the emailed-summary heading.
        string temp4 = DateTime.Now.Date.Month.ToString() + "/" +
                        DateTime.Now.Date.Day.ToString() + "/" +
                        DateTime.Now.Date.Year.ToString();
        // The file name offered in the download header. It is the same on every run.
        string strCustomFilename = "Progress_Reports.pdf";

        // No Progress Reports With Selected Options
        if (dtGradePRSelected.Rows.Count == 0)
        {
            // Nothing matched: an alert is shown and the handler returns before any preference is
            // saved or any mail is sent.
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page),
                "alertScript", "<script language='javascript'>alert('No progress reports meeting the selected criteria were found.'); </script>", false);
            return;
        }

        // Setup Local Variables
        int EmailsSent = 0;
        string tempReason = "";
        string subjectFinal = "";

        string FilenameSenderLeft = "";
        string FilenameSenderRight = "";
        string SenderDisplayName = "";

        string strAttachment1 = "";
        string strAttachment2 = "";
        // Byte limit for the two uploads combined: 20,000,000 bytes, which the alert shows as
        // 20MB.
        const float MAX_EMAIL_ATTACHMENT_FILE_SIZE = 20000000F;

        // Sum of the upload sizes in bytes. The audit record later shows it divided by 1,000,000
        // as MB.
        float TotalFileSize = 0;

        // SMTP Client Connection Underway
        SmtpClient smtpClient = null;
        // Number of successful sends on the current SMTP client. A fresh client starts at zero.
        short messagesSentInOneConnection = 0;

        // Email Collect Fields To Prepare The Sending Message Object
        if (cb_email_checked)
        {
            // Save Reply-To Preference
            string strReplyTo = txt_reply_to.Text;
            // The reply-to text is saved as a preference before anything is validated, so
            // Page_Load shows it again next time.
            Common.SavePreference("StudentProgressReport_ReplyTo", strReplyTo);

            // Account For Report Saving The Personal Message
            string bodyFinal = rad_editor_email_body.Content;

            // Only Save The Personal Note When Not Sending To Randomly Selected Students
            if (rbl_select.SelectedValue != "R")
            {
                // Ensure That The Email Message Saved Is Not Too Long
                if (Encoding.UTF8.GetByteCount(bodyFinal) > 5000000)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page),
                    "Message Too Large", "<script language='javascript'>alert('The Message is to large to be saved in the database.');</script>", false);
                }
                else
                {
                    // Save The Message As The Report's Default Message
                    Email_reports_preferences.UpdateReportMessage(
                        Lic_Specs.CurrentBuildingSpecs().lic_Number,
                        Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Progress_Reports),
                        bodyFinal);
                }
            }

            // Cc & Bcc
            string strCC = txt_cc.Text;
            // Comma-separated lists. They are split and validated per address when each message is
            // built.
            string strBCC = txt_bcc.Text;

            // Every message uses the same fixed subject.
            subjectFinal = "Progress Report";

            // Prepare Other Handy Email Settings
            bool HTMLFormatting = true;

            // Prepare Sender Information
            FilenameSenderLeft = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT SendFromEmailAddress FROM " +
                SqlTableDefinitions.GetSystemAdminAdminEmailSettingsTablename() +
                " LIMIT 1;").Rows[0]["SendFromEmailAddress"].ToString();
            // The reply-to box supplies the Reply-To header on every message, and it is the
            // fallback From address.
            FilenameSenderRight = txt_reply_to.Text;

            // If the configured send-from address fails validation, the reply-to text becomes the
            // From address. The query above needs at least one row in the admin email settings
            // table, or the row index throws.
            if (!Common_thread_safe.IsValidEmailAddress(FilenameSenderLeft))
            {
                FilenameSenderLeft = FilenameSenderRight;
            }

            // The district number must parse as a 16-bit integer for the display-name lookup.
            SenderDisplayName = Common.GetSenderDisplayName(Convert.ToInt16(districtNumber));

            // Count the amount of megabytes all the attachments are going to be
            if (FileUpload1.HasFile)
            {
                // ContentLength is the posted size in bytes. Two 8,000,000-byte files give
                // 16,000,000, which is under the limit.
                TotalFileSize += (float)FileUpload1.PostedFile.ContentLength;
            }
            if (FileUpload2.HasFile)
            {
                TotalFileSize += (float)FileUpload2.PostedFile.ContentLength;
            }

            // Stop if the total of all attachments exceeds the maximum file size (20MB)
            if (TotalFileSize > MAX_EMAIL_ATTACHMENT_FILE_SIZE)
            {
                // Over the limit: the alert divides the limit by 1,000,000 to show "20MB", and
                // nothing is sent. The reply-to preference and the default message may already
                // have been saved by this point.
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page),
                    "Attachment(s) Too Large"
                    , "<script language='javascript'>alert('The attachment(s) total size limit is " + (MAX_EMAIL_ATTACHMENT_FILE_SIZE / 1000000) + "MB.');</script>"
                    , false);
                return;
            }

			// Supplies the two switches below that decide which From display name each message
			// uses.
			ApplicationSMTPEmailAddress ctrlSMTPAddress = new ApplicationSMTPEmailAddress();

            // This preference is controlled per individual staff member
            int CurrentUserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
            // The per-user preference is read from this user's stored email settings. Both it and
            // the district switch must be true for the alternative From form to be used.
            bool UserPrefer = ctrlSMTPAddress.getCurrentUserPreferSAEmailAddress(CurrentUserID, Stored_Procedures.UserEmailSettings_SelectByUserID(CurrentUserID));
            bool DistrictSAEAsDefaultSenderEmail = ctrlSMTPAddress.getWhetherDistrictUsingSAEmailAsDefaultEmailSender();

            // Send An Email To Each Selected Student
            for (int i = 0; i < dtGradePRSelected.Rows.Count; i++)
            {
                // Each row is one report for one contact. A student with 2 reports and 2 contacts
                // therefore produces 4 rows and up to 4 separate messages.
                long StuRefNum = Convert.ToInt64(dtGradePRSelected.Rows[i]["StuRefNum"]);

                string CurrentRowStudentName = dtGradePRSelected.Rows[i]["StudentName"].ToString();
                string CurrentRowContactName = dtGradePRSelected.Rows[i]["ContactName"].ToString();
                string CurrentRowEmail1 = dtGradePRSelected.Rows[i]["ContactEmail1"].ToString();
                string CurrentRowEmail2 = dtGradePRSelected.Rows[i]["ContactEmail2"].ToString();
                string CurrentRowEmail3 = dtGradePRSelected.Rows[i]["ContactEmail3"].ToString();
                string CurrentRowEmail4 = dtGradePRSelected.Rows[i]["ContactEmail4"].ToString();
                string CurrentRowEmail5 = dtGradePRSelected.Rows[i]["ContactEmail5"].ToString();
                string CurrentRowEmail6 = dtGradePRSelected.Rows[i]["ContactEmail6"].ToString();
                string CurrentRowEmail7 = dtGradePRSelected.Rows[i]["ContactEmail7"].ToString();
                string CurrentRowEmail8 = dtGradePRSelected.Rows[i]["ContactEmail8"].ToString();

                // The column holds raw bytes, whether or not it was decompressed in SQL.
                byte[] databits = (byte[])dtGradePRSelected.Rows[i]["reportHTML"];
                // Treats the bytes as ISO-8859-1 and re-encodes them as UTF-8, then decodes that.
                // The net effect is reading the bytes as Latin-1, so byte 0xE9 becomes "é".
                databits = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"),
                                       System.Text.Encoding.UTF8,
                                       databits);
                // This report's HTML goes into the message body between the personal message and
                // the signature.
                string CurrentRowReportHTMLText = System.Text.Encoding.UTF8.GetString(databits);

                // Sender Signature
                CurrentUserSettings UserInfo_Sender = CurrentUserSettings.GetCurrentUserSettings();

                // A new connection object is created for every row and handed to the signature
                // lookup.
                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

                // The office email signature for the current user, appended after the report HTML.
                string strQ_build_ticket = Common_thread_safe.GetEmailSignatureOffice(CurrentUserID, conn);

                // Body order: the editor's message, two breaks, this row's report HTML, two
                // breaks, then the signature.
                string final_body = bodyFinal + "<br/><br/>" + CurrentRowReportHTMLText + "<br><br>" + strQ_build_ticket;

                MailMessage email_ticket = new MailMessage();

                // The plain form is used unless the district and the user both prefer the
                // alternative. The address in both branches is FilenameSenderLeft.
                if (!(DistrictSAEAsDefaultSenderEmail && UserPrefer))
                {
                    email_ticket.From = new MailAddress(FilenameSenderLeft, SenderDisplayName);
                }
                else
                {
                    // Builds "DisplayName<address>" from the current user's settings. It goes into
                    // a metadata header and is also used as the From display name.
                    string CommaSeperatedUserFromInfo = string.Concat(UserInfo_Sender.DisplayName, '<', UserInfo_Sender.UserAccessEmail, '>');
                    email_ticket.Headers.Add("X-MC-MetaData", CommaSeperatedUserFromInfo);

                    // The address stays the system sender; only the display name carries the
                    // user's name and email.
                    email_ticket.From = new MailAddress(FilenameSenderLeft, CommaSeperatedUserFromInfo);
                }

                // Every message has the reply-to box as its Reply-To.
                email_ticket.ReplyToList.Add(FilenameSenderRight);
                email_ticket.Subject = subjectFinal;
                email_ticket.Body = final_body;
                email_ticket.IsBodyHtml = HTMLFormatting;
                email_ticket.Priority = MailPriority.Normal;

                // Attachments are added to every message built, even one that is never sent for
                // lack of a valid address. The stored file name is kept for the audit list.
                if (FileUpload1.HasFile)
                {
                    strAttachment1 = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
                    // The attachment reads from the upload's own stream. Resetting Position
                    // afterwards lets the next row's message read the same bytes from the start.
                    Attachment fileAttachment = new Attachment(FileUpload1.FileContent, strAttachment1);
                    email_ticket.Attachments.Add(fileAttachment);
                    // Reset the position of the file stream so the next message can read it again
                    FileUpload1.FileContent.Position = 0;
                }

                if (FileUpload2.HasFile)
                {
                    strAttachment2 = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName);
                    Attachment fileAttachment = new Attachment(FileUpload2.FileContent, strAttachment2);
                    email_ticket.Attachments.Add(fileAttachment);
                    // Reset the position of the file stream so the next message can read it again
                    FileUpload2.FileContent.Position = 0;
                }

                // Assuming We Have A Valid Address To Send Email To: Do It!
                if (Common_thread_safe.IsValidEmailAddress(CurrentRowEmail1) ||
                    Common_thread_safe.IsValidEmailAddress(CurrentRowEmail2) ||
                    Common_thread_safe.IsValidEmailAddress(CurrentRowEmail3) ||
                    Common_thread_safe.IsValidEmailAddress(CurrentRowEmail4) ||
                    Common_thread_safe.IsValidEmailAddress(CurrentRowEmail5) ||
                    Common_thread_safe.IsValidEmailAddress(CurrentRowEmail6) ||
                    Common_thread_safe.IsValidEmailAddress(CurrentRowEmail7) ||
                    Common_thread_safe.IsValidEmailAddress(CurrentRowEmail8))
                {
                    // Prepare The CC & BCC
                    if (strCC != "")
                    {
                        // Cc entries are split on commas. Each is trimmed only for the validity
                        // check, and entries that fail the check are dropped without notice.
                        string[] ccs = strCC.Split(',');
                        foreach (var cc in ccs)
                        {
                            string email = cc.ToString();
                            // Cc and Bcc are copied onto every message sent in the run, so a Cc
                            // address receives one copy per sent row.
                            if (Common_thread_safe.IsValidEmailAddress(email.Trim())) email_ticket.CC.Add(email);
                        }
                    }
                    if (strBCC != "")
                    {
                        string[] bccs = strBCC.Split(',');
                        foreach (var bcc in bccs)
                        {
                            string email = bcc.ToString();
                            if (Common_thread_safe.IsValidEmailAddress(email.Trim())) email_ticket.Bcc.Add(email);
                        }
                    }

                    // Prepare Send To Addresses

                    if (Common_thread_safe.IsValidEmailAddress(CurrentRowEmail1))
                    {
                        // All valid contact addresses for the row go into To, so the contact's
                        // addresses share a single message.
                        email_ticket.To.Add(CurrentRowEmail1);
                    }
                    if (Common_thread_safe.IsValidEmailAddress(CurrentRowEmail2))
                    {
                        email_ticket.To.Add(CurrentRowEmail2);
                    }
                    if (Common_thread_safe.IsValidEmailAddress(CurrentRowEmail3))
                    {
                        email_ticket.To.Add(CurrentRowEmail3);
                    }
                    if (Common_thread_safe.IsValidEmailAddress(CurrentRowEmail4))
                    {
                        email_ticket.To.Add(CurrentRowEmail4);
                    }
                    if (Common_thread_safe.IsValidEmailAddress(CurrentRowEmail5))
                    {
                        email_ticket.To.Add(CurrentRowEmail5);
                    }
                    if (Common_thread_safe.IsValidEmailAddress(CurrentRowEmail6))
                    {
                        email_ticket.To.Add(CurrentRowEmail6);
                    }
                    if (Common_thread_safe.IsValidEmailAddress(CurrentRowEmail7))
                    {
                        email_ticket.To.Add(CurrentRowEmail7);
                    }
                    if (Common_thread_safe.IsValidEmailAddress(CurrentRowEmail8))
                    {
                        email_ticket.To.Add(CurrentRowEmail8);
                    }

                    // Re-use The Same SMPT Client Connection Whenever Possible
                    if (smtpClient == null)
                    {
                        // A client is created only when none is open: on the first send, after the
                        // per-connection limit, or after a failure.
                        smtpClient = Common.New_SmtpClient();
                    }

                    // On failure the helper fills tempReason, which becomes the row's Reason.
                    // tempReason is never cleared between rows.
                    if (Common_thread_safe.SendEmail(email_ticket, smtpClient, ref tempReason))
                    {
                        // Marking the row excludes it from the PDF and lists it under "emailed" in
                        // the audit record. Only rows with at least one valid address can get this
                        // mark.
                        dtGradePRSelected.Rows[i]["EmailSent"] = 1;
                        EmailsSent++;

                        // Count The Number Of Messages Sent In This One Connection
                        messagesSentInOneConnection++;

                        // Determine If It Is Time To Open A New Connection
                        if (messagesSentInOneConnection > Common_thread_safe.MAX_MESSAGES_PER_CONNECTION)
                        {
                            // Close The Current Open Connection
                            smtpClient.Dispose();
                            // With a limit of N the client is disposed after the (N+1)th send,
                            // because the check is strictly greater than N.
                            smtpClient = null;
                            messagesSentInOneConnection = 0;
                        }
                    }
                    else
                    {
                        // The reason text replaces the 40-space placeholder, so the audit pass can
                        // tell failed sends from untouched rows.
                        dtGradePRSelected.Rows[i]["Reason"] = tempReason;

                        // Close The Current Open Connection
                        smtpClient.Dispose();
                        // After a failure the client is disposed and the count reset, so the next
                        // send starts a new connection.
                        smtpClient = null;
                        messagesSentInOneConnection = 0;
                    }
                }

            }

            // Close The Current Open Connection
            if (smtpClient != null)
            {
                // Disposes whatever client is still open after the last row.
                smtpClient.Dispose();
                smtpClient = null;
            }
        }
        //End Email Creation

        Response.Write(Server.MapPath("."));

        // Create The PDF Document For Download
        Document doc = new Document();

        // Added to the document before Open, as a header element carrying style rules for the data
        // and label classes.
        doc.Add(new Header("stylesheet", "<style type=\"text/css\"> .data { font-family: Arial; font-size:8px; font-bold:false; } .label { font-family:Arial;font-size:8px;font-bold:true; }</style>"));
        // Style sheet passed to HTMLWorker when each report group is parsed.
        StyleSheet styles = new StyleSheet();
        styles.LoadTagStyle(".data", "style", "font-size:8px; font-bold:false;");
        styles.LoadTagStyle(".label", "style", "font-family:Arial; font-size:8px; font-bold:true;");

        // Write The PDF To A Temporary File
        String tempPDFFile = Path.GetTempFileName();

        // The PDF is written to a new temporary file, which is read back into the response and
        // deleted at the end.
        FileStream _FileStream = new FileStream(tempPDFFile, FileMode.Create);
        // The writer ties the document to the file stream. Pages go to the file as the document is
        // built.
        PdfWriter docWriter = PdfWriter.GetInstance(doc, _FileStream);

        // Must come before any content is added or any page size or direct content is read.
        doc.Open();

        Rectangle page = doc.PageSize;
        PdfContentByte cb = docWriter.DirectContent;
        ColumnText ct = new ColumnText(cb);
        // Two column regions defined with 36-point margins. Nothing else in this handler fills
        // them.
        ct.SetSimpleColumn(page.GetLeft(36f), page.GetBottom(200f), page.GetRight(36f), page.GetTop(36f));
        ColumnText ctRowHeader = new ColumnText(cb);
        ctRowHeader.SetSimpleColumn(page.GetLeft(36f), page.GetBottom(36f), page.GetRight(36f), page.GetTop(36f));

        // Create New Element Objects
        ArrayList htmlarraylist;
        ArrayList htmlarraylist2;
        MultiColumnText mct = new MultiColumnText();

        // True when the next unsent row starts a new student/family group. The previous group is
        // then flushed before the new one begins.
        bool bFirstTime = true;
        // Sentinel that matches no real StuRefNum, so the first unsent row always counts as a new
        // group.
        string strOldStudentID = "@NONE@";
        // No real family number is -1, so the first row's group key always differs.
        int iOldFamilyNum = -1;
        // Collects the HTML of the current group between DOCUMENT_HTML_START and
        // DOCUMENT_HTML_END. An empty string means no group is pending yet.
        string strOuput = "";
        try
        {
            // Plain 8-point Arial, used for every paragraph, table cell and label line in the PDF.
            Font myFont = GetCurrentFont("Arial", 8, false, false, false);

            // Deal With Font Output Issues
            extraCR = myFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);

            if (cb_email_checked)
            {
                // Opened again before the emailed-summary page is written.
                doc.Open();


                // Display Heading For The Same Note Placed On Each Progress Report To Staff
                strMessage = temp1 + "          " + temp2 + "          " + temp3 + "          " + temp4 + "          " + "Progress Reports (Emailed)";
                // Heading line: building name, city/state/zip, school year, today's date and a
                // fixed title, separated by wide spaces.
                Paragraph para = new Paragraph(strMessage, myFont);
                para.Alignment = Element.ALIGN_LEFT;
                doc.Add(new Paragraph(para));

                // Add Number Of Successful Emails Sent
                strMessage = "Emailed " + EmailsSent + " progress reports.";
                // EmailsSent counts successful sends, which equals the number of rows marked
                // EmailSent.
                Paragraph paragraph = new Paragraph(strMessage, myFont);
                paragraph.Alignment = Element.ALIGN_LEFT;
                paragraph.Add(Chunk.NEWLINE);
                doc.Add(new Paragraph(paragraph));


                doc.Add(new Paragraph("\n"));

                // 10 Column Email Listing Table
                PdfPTable tbl_email_recipients = new PdfPTable(10);
                // Ten relative columns: name spans 4 and addresses span 6, so names get 40% of the
                // width. Borders are off on every cell.
                tbl_email_recipients.HorizontalAlignment = Element.ALIGN_LEFT;
                PdfPCell cell1 = new PdfPCell(new Phrase("Contact Name", myFont));
                cell1.Colspan = 4;
                cell1.Border = 0;
                tbl_email_recipients.AddCell(cell1);
                PdfPCell cell2 = new PdfPCell(new Phrase("Email Address", myFont));
                cell2.Colspan = 6;
                cell2.Border = 0;
                tbl_email_recipients.AddCell(cell2);

                for (int info = 0; info < dtGradePRSelected.Rows.Count; info++)
                {
                    // Lists only rows sent successfully. Such rows always have at least one valid
                    // address, so strEmail below is never empty when its last character is
                    // removed.
                    if (Convert.ToBoolean(dtGradePRSelected.Rows[info]["EmailSent"]))
                    {
                        string strEmail = "";

                        if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail1"].ToString()))
                        {
                            strEmail += dtGradePRSelected.Rows[info]["ContactEmail1"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail2"].ToString()))
                        {
                            strEmail += dtGradePRSelected.Rows[info]["ContactEmail2"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail3"].ToString()))
                        {
                            strEmail += dtGradePRSelected.Rows[info]["ContactEmail3"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail4"].ToString()))
                        {
                            strEmail += dtGradePRSelected.Rows[info]["ContactEmail4"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail5"].ToString()))
                        {
                            strEmail += dtGradePRSelected.Rows[info]["ContactEmail5"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail6"].ToString()))
                        {
                            strEmail += dtGradePRSelected.Rows[info]["ContactEmail6"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail7"].ToString()))
                        {
                            strEmail += dtGradePRSelected.Rows[info]["ContactEmail7"].ToString() + ";";
                        }
                        if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail8"].ToString()))
                        {
                            strEmail += dtGradePRSelected.Rows[info]["ContactEmail8"].ToString() + ";";
                        }

                        strEmail = strEmail.Remove(strEmail.Length - 1, 1);

                        // One table row per sent row, so a contact who received several reports
                        // appears once per report.
                        PdfPCell cell3 = new PdfPCell(new Phrase(dtGradePRSelected.Rows[info]["ContactName"].ToString(), myFont));
                        cell3.Colspan = 4;
                        cell3.Border = 0;
                        tbl_email_recipients.AddCell(cell3);
                        PdfPCell cell4 = new PdfPCell(new Phrase(strEmail, myFont));
                        cell4.Colspan = 6;
                        cell4.Border = 0;
                        tbl_email_recipients.AddCell(cell4);
                    }
                }

                doc.Add(tbl_email_recipients);

                // Add A Page Break
                doc.NewPage();
            }

            // For Each Selected Student Whose Progress Report Was Not Emailed
            for (int i = 0; i < dtGradePRSelected.Rows.Count; i++)
            {
                // Only rows that were not emailed reach the PDF. With email off, that is every
                // selected row.
                if (!Convert.ToBoolean(dtGradePRSelected.Rows[i]["EmailSent"]))
                {
                    // Group key part: the student reference as text. Together with the family
                    // number it decides when one printed packet ends.
                    string strStudentID = dtGradePRSelected.Rows[i]["StuRefNum"].ToString();
                    int iFamilyNum = Convert.ToInt32(dtGradePRSelected.Rows[i]["FamilyNumber"]);

                    // Determine If The Documement Needs Flushed
                    if (strOldStudentID != strStudentID || iOldFamilyNum != iFamilyNum)
                    {
                        // A different student or a different family starts a new packet. Rows for
                        // the same student and family stay in one packet, because the query orders
                        // by family number within each student.
                        bFirstTime = true;
                    }

                    if (bFirstTime)
                    {
                        // Skipped on the very first group, since there is no earlier HTML to flush
                        // yet.
                        if (strOuput.Length > 0)
                        {
                            // On Emailed Report(s), Mark The Reports That Could Not Be Emailed
                            if (cb_email_checked)
                            {
                                // In email mode, each flushed packet is preceded by a note that it
                                // could not be emailed.
                                iTextSharp.text.Paragraph paragraph = new iTextSharp.text.Paragraph("*Unable To Email Progress Report", myFont);
                                paragraph.Alignment = Element.ALIGN_LEFT;
                                doc.Add(new Paragraph(paragraph));
                            }



                            // Closes the wrapper so the group parses as one HTML document.
                            strOuput += DOCUMENT_HTML_END;

                            // Adjust The HTML For The PDF Converter
                            strOuput = strOuput.Replace("px", "");
                            // The rewrites below use plain string replacement. Every "px" in the
                            // markup is removed, text included, and only upper-case <TD> tags and
                            // exact width="600" values are rewritten.
                            strOuput = strOuput.Replace("<TD>", "<TD class=\"font-size:8px;\">");
                            strOuput = strOuput.Replace("<hr />", "<hr width=\"500\" />");
                            strOuput = strOuput.Replace("width=\"600\"", "width=\"500\"");

                            // Remove Table Spacing
                            strOuput = strOuput.Replace("<table", "<table cellspacing=\"0\" cellpadding=\"0\" ");

                            // HTMLWorker turns the group's HTML into iText elements, which are
                            // added to the document after the optional label page.
                            htmlarraylist = HTMLWorker.ParseToList(new StringReader(strOuput), styles);

                            // Write Out The Mailing Label
                            if (cb_mailing_label_checked)
                            {
                                // Delimiting Line(s) Between Reports:
                                cb.Rectangle(page.Width - 30, page.GetTop(537), (page.Width - 20), 1);
                                // Draws a small filled mark near the right page edge before the
                                // label text.
                                cb.FillStroke();

                                string theText = customHeaderLeft;
                                // The custom header and footer fields still hold the previous
                                // row's contact, which is the group being flushed, because they
                                // are reassigned only after this block. Each line is an 11-point
                                // box from x 85 to 360; GetTop(n) measures n points down from the
                                // top edge.
                                AddToCanvas(cb, theText, myFont, 85f, page.GetTop(741) - extraCR, 360f, page.GetTop(730) - extraCR, currentFontLeading * (float)Convert.ToDouble(8), "Default");

                                theText = customHeaderRight;
                                // Second label line: first address line, in the box just below the
                                // name.
                                AddToCanvas(cb, theText, myFont, 85f, page.GetTop(752) - extraCR, 360f, page.GetTop(741) - extraCR, currentFontLeading * (float)Convert.ToDouble(8), "Default");

                                theText = customFooterLeft;
                                // With a second address line, the city/state/zip line moves down
                                // to a fourth slot.
                                if (theText.Length > 0)
                                {
                                    AddToCanvas(cb, theText, myFont, 85f, page.GetTop(763) - extraCR, 360f, page.GetTop(752) - extraCR, currentFontLeading * (float)Convert.ToDouble(8), "Default");

                                    theText = customFooterRight;
                                    AddToCanvas(cb, theText, myFont, 85f, page.GetTop(774) - extraCR, 360f, page.GetTop(763) - extraCR, currentFontLeading * (float)Convert.ToDouble(8), "Default");
                                }
                                else
                                {
                                    theText = customFooterRight;
                                    // Without a second address line, city/state/zip takes the
                                    // third slot, so no blank gap appears.
                                    AddToCanvas(cb, theText, myFont, 85f, page.GetTop(763) - extraCR, 360f, page.GetTop(752) - extraCR, currentFontLeading * (float)Convert.ToDouble(8), "Default");
                                }

                                // The label sits on its own page, and the report content starts on
                                // the next page.
                                doc.NewPage();
                            }

                            // Adds the parsed elements in order. iText flows them across as many
                            // pages as they need.
                            for (int k = 0; k < htmlarraylist.Count; k++)
                            {
                                IElement element = (IElement)htmlarraylist[k];
                                doc.Add(element);
                            }

                            // Each packet ends with a page break, so the next one starts on a
                            // fresh page.
                            doc.NewPage();
                        }

                        // In print-job mode, when the writer is on an even page number, a
                        // blank-notice page is added. The single & evaluates both sides, with no
                        // short-circuit.
                        if (docWriter.CurrentPageNumber % 2 == 0 & cb_print_job_checked)
                        {
                            doc.Add(new Paragraph("This page was intentionally left blank.", myFont));
                            doc.NewPage();
                        }

                        // Starts the next packet's HTML. The current row's fragment is appended
                        // below.
                        strOuput = DOCUMENT_HTML_START;

                        bFirstTime = false;
                    }

                    // Same Latin-1 reading of the stored bytes as in the email loop.
                    byte[] databits = (byte[])dtGradePRSelected.Rows[i]["reportHTML"];
                    databits = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"),
                                           System.Text.Encoding.UTF8,
                                           databits);
                    string CurrentRowReportHTML = System.Text.Encoding.UTF8.GetString(databits);

                    // Fragments of one packet are simply concatenated inside the shared wrapper.
                    strOuput += CurrentRowReportHTML;

                    // Remembered so the next row can tell whether it belongs to this packet.
                    strOldStudentID = dtGradePRSelected.Rows[i]["StuRefNum"].ToString();
                    iOldFamilyNum = Convert.ToInt32(dtGradePRSelected.Rows[i]["FamilyNumber"]);

                    // Contact name and address are taken from the latest row of the packet. They
                    // are printed on the label when the packet is flushed.
                    customHeaderLeft = dtGradePRSelected.Rows[i]["ContactName"].ToString();
                    customHeaderRight = dtGradePRSelected.Rows[i]["ContactAddress1"].ToString();
                    customFooterLeft = dtGradePRSelected.Rows[i]["ContactAddress2"].ToString();
                    customFooterRight = dtGradePRSelected.Rows[i]["ContactCSZ"].ToString();
                }
            }

            // Generate The Output Of The Last Set
            if (cb_email_checked)
            {
                // The final packet is written here unconditionally, whether or not any row was
                // left unemailed. In email mode it gets the same note.
                iTextSharp.text.Paragraph paragraph = new iTextSharp.text.Paragraph("*Unable To Email Progress Report", myFont);
                paragraph.Alignment = Element.ALIGN_LEFT;
                doc.Add(new Paragraph(paragraph));
            }

            // Repeats the flush steps for the last packet, which no later group change would
            // trigger.
            strOuput += DOCUMENT_HTML_END;

            // Adjust The HTML For The PDF Converter
            strOuput = strOuput.Replace("px", "");
            strOuput = strOuput.Replace("<TD>", "<TD class=\"font-size:8px;\">");
            strOuput = strOuput.Replace("<hr />", "<hr width=\"500\" />");
            strOuput = strOuput.Replace("width=\"600\"", "width=\"500\"");

            // Remove Table Spacing
            strOuput = strOuput.Replace("<table", "<table cellspacing=\"0\" cellpadding=\"0\" ");

            // Parsed with the same style sheet as the earlier packets.
            htmlarraylist2 = HTMLWorker.ParseToList(new StringReader(strOuput), styles);

            // Write Out The Mailing Label
            if (cb_mailing_label_checked)
            {
                // Delimiting Line(s) Between Reports:
                cb.Rectangle(page.Width - 30, page.GetTop(537), (page.Width - 20), 1);
                cb.FillStroke();

                // Label for the last packet, using the contact from the last unsent row.
                string theText = customHeaderLeft;
                AddToCanvas(cb, theText, myFont, 85f, page.GetTop(741) - extraCR, 360f, page.GetTop(730) - extraCR, currentFontLeading * (float)Convert.ToDouble(8), "Default");

                theText = customHeaderRight;
                AddToCanvas(cb, theText, myFont, 85f, page.GetTop(752) - extraCR, 360f, page.GetTop(741) - extraCR, currentFontLeading * (float)Convert.ToDouble(8), "Default");

                // Same placement rule as before: a second address line pushes city/state/zip to
                // the fourth slot.
                if (customFooterLeft.Length > 0)
                {
                    AddToCanvas(cb, customFooterLeft, myFont, 85f, page.GetTop(763) - extraCR, 360f, page.GetTop(752) - extraCR, currentFontLeading * (float)Convert.ToDouble(8), "Default");

                    theText = customFooterRight;
                    AddToCanvas(cb, theText, myFont, 85f, page.GetTop(774) - extraCR, 360f, page.GetTop(763) - extraCR, currentFontLeading * (float)Convert.ToDouble(8), "Default");
                }
                else
                {
                    theText = customFooterRight;
                    AddToCanvas(cb, theText, myFont, 85f, page.GetTop(763) - extraCR, 360f, page.GetTop(752) - extraCR, currentFontLeading * (float)Convert.ToDouble(8), "Default");
                }

                // As in the loop, the label page is followed by a break before the report content.
                doc.NewPage();
            }

            // Adds the last packet's elements. No trailing page break is needed, since the
            // document closes next.
            for (int ii = 0; ii < htmlarraylist2.Count; ii++)
            {
                doc.Add((IElement)htmlarraylist2[ii]);
            }

            // Finishes the PDF. With the writer's default setting this also closes the file
            // stream, so the file can be read back.
            doc.Close();

            // Used to stream the finished file into the response and then delete it.
            FileInfo file = new FileInfo(tempPDFFile);

            if (cb_email_checked)
            {
                // Get The Selection Text
                string select1 = rbl_select.SelectedItem.Text;
                // The selection code drives the mode-specific text appended to the option label
                // for the audit record. Teacher mode adds nothing.
                string select2 = rbl_select.SelectedValue;
                string studentEntry;
                string studentEntries;

                switch (select2)
                {
                    case "S":
                        select1 = select1 + " - From:  " + txt_student_from.Text + " to:  " + txt_student_to.Text;
                        break;
                    case "R":
                        studentEntry = "";
                        studentEntries = "";
                        // Lists the picked student IDs as entered, without the integer conversion
                        // used in the query.
                        if (lbox_student_sub.Items.Count > 0)
                        {
                            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                            {
                                studentEntry = lbox_student_sub.Items[i].Value;
                                studentEntries = studentEntries + studentEntry + ",";
                            }

                            // Drops the trailing comma when at least one student was picked.
                            studentEntries = studentEntries.Remove(studentEntries.Length - 1, 1);
                        }
                        select1 = select1 + " - StudentIDs:  " + studentEntries;
                        break;
                    case "G":
                        select1 = select1 + " - From:  " + ddl_grade_from.SelectedItem.Text + " to:  " + ddl_grade_to.SelectedItem.Text;
                        break;
                    case "A":
                        select1 = select1 + " - From:  " + txt_advisor_from.Text + " to: " + txt_advisor_to.Text;
                        break;
                }

                // strEmails collects failed rows with their reasons; emailssentences collects
                // successful rows. Both are HTML table rows.
                string strEmails = "";
                string emailssentences = "";
                for (int info = 0; info < dtGradePRSelected.Rows.Count; info++)
                {
                    string strEmail = "";
                    string strContactName = dtGradePRSelected.Rows[info]["ContactName"].ToString();

                    if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail1"].ToString()))
                    {
                        strEmail += dtGradePRSelected.Rows[info]["ContactEmail1"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail2"].ToString()))
                    {
                        strEmail += dtGradePRSelected.Rows[info]["ContactEmail2"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail3"].ToString()))
                    {
                        strEmail += dtGradePRSelected.Rows[info]["ContactEmail3"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail4"].ToString()))
                    {
                        strEmail += dtGradePRSelected.Rows[info]["ContactEmail4"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail5"].ToString()))
                    {
                        strEmail += dtGradePRSelected.Rows[info]["ContactEmail5"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail6"].ToString()))
                    {
                        strEmail += dtGradePRSelected.Rows[info]["ContactEmail6"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail7"].ToString()))
                    {
                        strEmail += dtGradePRSelected.Rows[info]["ContactEmail7"].ToString() + ";";
                    }
                    if (Common_thread_safe.IsValidEmailAddress(dtGradePRSelected.Rows[info]["ContactEmail8"].ToString()))
                    {
                        strEmail += dtGradePRSelected.Rows[info]["ContactEmail8"].ToString() + ";";
                    }

                    // Sent state and reason decide which audit list a row goes to.
                    bool bSent = Convert.ToBoolean(dtGradePRSelected.Rows[info]["EmailSent"]);
                    // Trim turns the 40-space placeholder into "", so a row that was never
                    // attempted or that succeeded shows an empty reason.
                    string strReason = dtGradePRSelected.Rows[info]["Reason"].ToString().Trim();

                    // Rows with no valid address were never attempted, so they appear in neither
                    // list.
                    if (strEmail != "")
                    {
                        // Counts as emailed only when the send succeeded and no reason was
                        // recorded.
                        if (bSent && strReason == "")
                        {
                            emailssentences += "<tr><td>" + strContactName + ": " + strEmail + "</td></tr>";
                        }
                        else
                        {
                            // Other rows with a valid address, such as failed sends, are listed
                            // with the reason text.
                            strEmails += "<tr><td>" + strContactName + ": " + strEmail + " - Reason: " + strReason + "</td></tr>";
                        }
                    }
                }

                // Names of the uploads attached in this run, separated by commas.
                string attachmentlist = "";
                if (strAttachment1 != "")
                {
                    attachmentlist += (strAttachment1 + ",");
                }

                if (strAttachment2 != "")
                {
                    attachmentlist += (strAttachment2 + ",");
                }

                if (attachmentlist != "")
                {
                    // Drops the trailing comma. "a.pdf," becomes "a.pdf".
                    attachmentlist = attachmentlist.Remove(attachmentlist.Length - 1, 1);
                }
                else
                {
                    // No attachment files: the audit record shows "None.".
                    attachmentlist = "None.";
                }

                // Audit HTML: school year, building name with the district number padded to three
                // digits (7 becomes "007"), user, selection, dates, checkbox states, sender,
                // reply-to, Cc, Bcc, subject, attachments and size.
                String audit_trail_information = "<table><tr><td><b>" + temp3 + " " + buildingName + "(" + districtNumber.PadLeft(3, '0') + ") " +
                                    "Print Progress Reports sent by user: </b>" + UserName +
                                    ". </td></tr><tr><td><b>Selected:  </b>" + select1 + "</td></tr><tr><td>" +
                                    "<b>Date From: </b>" + txt_date_from.Text + "<b> to: </b>" + txt_date_to.Text + "</td></tr><tr><td>" +
                                    "<b>" + cb_mailing_label.Text + ":  </b>" + cb_mailing_label.Checked + "</td></tr><tr><td>" +
                                    "<b>" + cb_print_job.Text + ":  </b>" + cb_print_job.Checked + "</td></tr><tr><td>" +
                                    "<b>From:  </b>" + FilenameSenderLeft + "</td></tr><tr><td>" +
                                    "<b>Reply To Address:  </b>" + FilenameSenderRight + "</td></tr><tr><td>" +
                                    "<b>Cc: </b>" + txt_cc.Text + "</td></tr><tr><td>" +
                                    "<b>Bcc: </b>" + txt_bcc.Text + "</td></tr><tr><td>" +
                                    "<b>Subject:  </b>" + subjectFinal + "</td></tr><tr><td>" +
                                    "<b>Attachment(s):  </b>" + attachmentlist + "</td></tr><tr><td>" +
                                    "<b>File Size:  </b>" + (TotalFileSize / 1000000) + " MB (20 MB max)</td></tr>";
                // The same zero-padded district number is passed as the log tag.
                string tag = districtNumber.PadLeft(3, '0');
                // Appends the failed list, then the emailed list, and closes the table.
                audit_trail_information += "<tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + strEmails + "<tr><td><b>Listed names were emailed:  </b></td></tr>" + emailssentences + "</table>";
                // Writes one audit row for the whole run, with the school year and the user name.
                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, tag, temp3, audit_trail_information, 7, UserName);
            }
            // End Email and Audit Trail Creation

            // Present The PDF Document Back To The User
            Response.Clear();
            // Any buffered output is cleared first, so the response carries only the PDF with an
            // attachment disposition.
            Response.AppendHeader("content-disposition",
                "attachment;filename=" + strCustomFilename);
            Response.ContentType = "application/pdf";
            // Sends the temporary file's contents, flushes them to the client, then deletes the
            // file.
            Response.WriteFile(file.FullName);
            Response.Flush();
            file.Delete();
            // Response.End aborts the request thread. That exception reaches the catch below, and
            // the runtime raises it again after the catch.
            Response.End();
        }
        catch (Exception exception)
        {
            // Errors are only written to standard error. The user gets neither the PDF nor a
            // message, and the temporary file stays in place if the failure came before the
            // delete.
            Console.Error.WriteLine(exception.StackTrace);
            Console.Error.WriteLine(exception.Message);
        }
    }

    // LEFT & RIGHT !!
    protected void AddToCanvas(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
    {
        // Draws one phrase into a fixed box on the page canvas, outside the normal document flow.
        // It is used for the mailing-label lines, and text that does not fit in the box is not
        // drawn anywhere else.
        ColumnText ct = new ColumnText(canvas);
        // Takes the box corners as left, lower, right and upper, then the leading and an alignment
        // from GetElementAlignment.
        ct.SetSimpleColumn(new Phrase(theText, font), lft, top, rgt, btm, leading, this.GetElementAlignment(strAlign));
        // Go renders whatever fits in the box, immediately.
        ct.Go();
    }

    protected int GetElementAlignment(string fontAlignment)
    {
        // Matching is exact and case-sensitive: only "Right" and "Center" change the result, and
        // "center" or "Default" give left alignment.
        int element = Element.ALIGN_LEFT;
        switch (fontAlignment)
        {
            case "Right":
                element = Element.ALIGN_RIGHT;
                break;
            case "Center":
                element = Element.ALIGN_CENTER;
                break;
            default:
                element = Element.ALIGN_LEFT;
                break;
        }
        return element;
    }

    protected Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        // Looks the font up by name through the factory, then sets style and size on the returned
        // font.
        Font res = FontFactory.GetFont(currentFontName);
        // The flags are ORed together: bold with underline gives BOLD|UNDERLINE, and all false
        // gives 0, the normal style.
        int style = (int)((bold ? Font.BOLD : 0) | (italic ? Font.ITALIC : 0) | (underline ? Font.UNDERLINE : 0));
        res.SetStyle(style);
        // Size in points, converted from the integer argument.
        res.Size = (float)currentFontSize;
        return res;
    }

    #endregion

    #region Page Methods

    /// <summary>
    /// Switching mode redraws the filter placeholders and resets the related inputs through
    /// ManageSelect.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        ManageSelect();
    }

    protected void lbox_student_names_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // Copies the clicked name into the picked list. Picking the same student twice adds it
        // twice, and the IN list in the query accepts the repeat.
        System.Web.UI.WebControls.ListItem i = new System.Web.UI.WebControls.ListItem();
        i.Value = lbox_student_names.SelectedItem.Value;
        i.Text = lbox_student_names.SelectedItem.Text;
        // The picked list is what the random-mode query reads and what the audit record lists.
        lbox_student_sub.Items.Add(i);
        lbox_student_sub.DataBind();
    }

    protected void lbox_student_sub_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // A new item with the same text and value compares equal to the clicked one, so Remove
        // takes the first match out of the picked list.
        System.Web.UI.WebControls.ListItem i = new System.Web.UI.WebControls.ListItem();
        i.Value = lbox_student_sub.SelectedItem.Value;
        i.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(i);
    }

    protected void ManageSelect()
    {
        // Read after the radio change or the initial seeding. It chooses which filter placeholder
        // is shown.
        string select1 = rbl_select.SelectedValue.ToString();
        // Cc and Bcc are cleared on every mode change, whatever the email state.
        txt_cc.Text = "";
        txt_bcc.Text = "";

        switch (select1)
        {
            case "S":
                ph_sequential.Visible = true;

                txt_student_from.Text = "";
                txt_student_to.Text = "";

                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_teacher.Visible = false;

                ph_cc.Visible = true;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;

                // Entering random mode empties the picked list and reloads all building students
                // to pick from.
                lbox_student_sub.Items.Clear();
                LoadStudents();

                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_teacher.Visible = false;

                ph_cc.Visible = true;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                ph_teacher.Visible = false;

                // Rebinds both grade lists to the full range, replacing any earlier choice.
                LoadGrades();

                ph_cc.Visible = true;
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                ph_teacher.Visible = false;

                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";

                ph_cc.Visible = true;
                break;
            case "T":
                // The teacher list is reloaded each time teacher mode is chosen.
                LoadTeachers();

                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                ph_teacher.Visible = true;

                ph_cc.Visible = true;
                break;
        }



        // Determine If The Need To Display The Select Email Options
        if (cb_email.Checked)
        {
            // Same enabling as cb_email_CheckedChanged. The saved default message for this report
            // is loaded into the editor, replacing any edited text.
            txt_reply_to.CssClass = "textbox";
            txt_reply_to.Enabled = true;
            txt_cc.CssClass = "textbox";
            txt_cc.Enabled = true;
            txt_bcc.CssClass = "textbox";
            txt_bcc.Enabled = true;
            FileUpload1.Enabled = true;
            FileUpload2.Enabled = true;
            ph_email_message.Visible = true;

            // Prepopulate Email Message
            rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Progress_Reports));

            // The email panel is updated explicitly so that the partial postback redraws it.
            up_Email.Update();
        }
        else
        {
            txt_reply_to.CssClass = "textbox_readonly";
            txt_reply_to.Enabled = false;
            txt_cc.CssClass = "textbox_readonly";
            txt_cc.Enabled = false;
            txt_cc.Text = "";
            txt_bcc.CssClass = "textbox_readonly";
            txt_bcc.Enabled = false;
            txt_bcc.Text = "";
            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            ph_email_message.Visible = false;

            // Email off: boxes are disabled and cleared, uploads disabled, message hidden.
            up_Email.Update();
        }

        // Refresh The Search Panel
        update_panel_search.Update();
    }

    protected void LoadGrades()
    {
        // Grades come from the building's grade list. Each has a display text and a numeric or
        // K-prefixed value, which the query parses.
        DataTable dt = Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        // The start defaults to the first grade and the end, set below, to the last, so a fresh
        // grade mode covers every grade.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";

        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        // Selects the last grade. An empty grade table would make this index -1.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    protected void LoadStudents()
    {
        // The value is the student ID, which is what random mode puts into the IN list.
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";

        // Student names for the current building, with display text from FullName.
        DataTable dt = Student.LoadStudentNamesBuilding(true, true, true);
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
    }

    protected void gv_main_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string TableGradebookProgressReport = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Office");
        // Reads the batch ID from a label in the deleted grid row, parsed as an integer before it
        // goes into the SQL.
        int progressReportID = Convert.ToInt32(((Label)(gv_main.Rows[e.RowIndex].FindControl("lbl_progress_report_id"))).Text);

        // Deletes every student row of that batch from this year's building report table, not just
        // one student.
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + TableGradebookProgressReport + " WHERE ProgressReportID = " + progressReportID + ";");

        // Rebuilds the grid so the deleted batch disappears and the counts refresh.
        LoadProgressReports();
    }

    protected void cb_email_CheckedChanged(Object sender, EventArgs e)
    {
        // Mirrors the email block of ManageSelect so that the checkbox alone can toggle the email
        // controls.
        if (cb_email.Checked)
        {
            txt_reply_to.CssClass = "textbox";
            txt_reply_to.Enabled = true;
            txt_cc.CssClass = "textbox";
            txt_cc.Enabled = true;
            txt_bcc.CssClass = "textbox";
            txt_bcc.Enabled = true;
            FileUpload1.Enabled = true;
            FileUpload2.Enabled = true;
            ph_email_message.Visible = true;

            // Prepopulate Email Message
            rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Progress_Reports));

            up_Email.Update();
        }
        else
        {
            txt_reply_to.CssClass = "textbox_readonly";
            txt_reply_to.Enabled = false;
            txt_cc.CssClass = "textbox_readonly";
            txt_cc.Enabled = false;
            txt_cc.Text = "";
            txt_bcc.CssClass = "textbox_readonly";
            txt_bcc.Enabled = false;
            txt_bcc.Text = "";
            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            ph_email_message.Visible = false;

            up_Email.Update();

            // Turning email off also re-enables the print button.
            btn_print.Enabled = true;
        }
    }

    protected void LoadTeachers()
    {
        // The building number must parse as an integer. It is placed unquoted into the label text
        // and into the join condition.
        int lic_SpecsDB_Build = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string TableSysInfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string TableSysInfoTeachersBuildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // Lists teachers with a non-empty name. A teacher with no link to this building gets the
        // label "number - Needs N Building Access". The UNION adds a single "-" placeholder with
        // number 0, since UNION removes duplicates. Sorting by BuildingNumber DESC puts linked
        // teachers and the placeholder before unlinked ones, whose NULL sorts last.
        DataTable dtTeachers = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT "
        + "t.TeacherNumber , "
        + "(CASE WHEN tb.BuildingNumber IS NULL THEN CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', 'Needs " + lic_SpecsDB_Build + " Building Access') WHEN t.Teacher = '' THEN CAST(t.TeacherNumber AS CHAR) ELSE TRIM(t.Teacher) END) AS Teacher , "
        + "CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', IFNULL(t.Teacher, '')) AS TeacherAndNumber , "
        + "t.SortOrder , "
        + "tb.BuildingNumber , "
        + "(CASE WHEN t.LastName='' THEN TRIM(t.Teacher) " +
                "WHEN t.LastName IS NULL THEN TRIM(t.Teacher) " +
                "ELSE TRIM(t.LastName) END) AS LastName , "
        + "t.FirstName "
        + "FROM " + TableSysInfoTeachers + " t "
        + "LEFT JOIN " + TableSysInfoTeachersBuildings + " tb ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + lic_SpecsDB_Build + " "
        + "WHERE Teacher<>'' "
        + "UNION "
        + "SELECT "
        + "0 AS TeacherNumber , "
        + "'-' AS Teacher , "
        + "'0 - ' AS TeacherAndNumber , "
        + "0 AS SortOrder , "
        + lic_SpecsDB_Build + " AS BuildingNumber , "
        + "'' AS LastName , "
        + "'' AS FirstName "
        + "FROM " + TableSysInfoTeachers
        + " ORDER BY BuildingNumber DESC, SortOrder, LastName, FirstName, TeacherNumber;");

        // The dropdown shows the Teacher text and posts the teacher number, which teacher mode
        // compares with p.TeacherNumber.
        ddl_teacher.DataTextField = "Teacher";
        ddl_teacher.DataValueField = "TeacherNumber";
        ddl_teacher.DataSource = dtTeachers;
        ddl_teacher.DataBind();
    }
    #endregion

}
