/*
 * Lists pending incoming communication submissions for the current building, shows the selected
 * one, and lets the user either delete it or copy it into the communication table and then email a
 * notification. On the first request Page_Load checks the login scope and a privilege, stores the
 * district time zone in ViewState, clears the form, fills the list box and shows the first entry.
 * Each selection change re-reads that entry into labels and text boxes. Accept and reject both
 * rebuild the list afterwards. Accepting keeps the new record id in a label, fills the email
 * editor and triggers a client click on the show-email button; the email button then builds
 * recipients from checkboxes and typed addresses, sends, and writes an audit entry.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Configuration;
using PrireTia;
using TelmeLio;
using GalmeNia;
using Telerik.Web.UI;
using System.Net.Mail;
using MySql.Data;
using MySql.Data.MySqlClient;

public partial class merge_communication_submissions : System.Web.UI.Page
{

    /// <summary>
    /// Time zone identifier used as the target zone of CONVERT_TZ in LoadCommunicationInfo. It is
    /// kept in ViewState so postbacks reuse the value read on the first load.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            object oVal = ViewState["pDistrictTimeZoneValue"];
            // A missing key yields an empty string rather than null, so callers can concatenate
            // the value directly.
            return (null == oVal ? string.Empty : (string)oVal);
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// Time zone name passed to TimeZoneInfo.FindSystemTimeZoneById in btn_accept_Click. Like the
    /// value above, it is ViewState-backed and reads as empty until Page_Load sets it.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            object oVal = ViewState["pDistrictTimeZoneText"];
            return (null == oVal ? string.Empty : (string)oVal);
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request. Later postbacks keep control state through
        // ViewState and are handled by the event methods.
        if (!Page.IsPostBack)
        {
            // When LoggedIntoDistrict is not true, the building view is shown and setup continues.
            // In the district view the page only swaps panels and returns, so no time zone,
            // permission check or list is loaded.
            if (Lic_Specs.LoggedIntoDistrict() != true)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;

                //  -- get time zone info
                int bldNum = 0;
                string sInfoAdmTab = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", bldNum);
                DataTable dt_Time_Zone = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + sInfoAdmTab + ";");
                // Only the first row of the admin info table is read; an empty result would throw
                // here.
                pDistrictTimeZoneValue = dt_Time_Zone.Rows[0]["TimeZoneValue"].ToString();
                pDistrictTimeZoneText = dt_Time_Zone.Rows[0]["TimeZoneText"].ToString();
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            //Permission Check
            if (CurrentUserSettings.GetCurrentUserPriv(15) == false)
            {
                // Response.Redirect with a single argument ends the request, so Reset and the
                // loads below are not reached without this privilege.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            }

            // The order matters. Reset disables the panel and buttons, LoadCommunication
            // re-enables them and selects the first entry only when rows exist, and
            // LoadCommunicationInfo then fills the fields from that selection.
            Reset();
            LoadCommunication();
            LoadCommunicationInfo();
        }
    }

    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Re-reads the newly selected submission into the detail fields and refreshes the main
        // update panel.
        LoadCommunicationInfo();
    }

    /// <summary>
    /// Clears the displayed detail fields and disables the edit panel and both buttons. It does not
    /// clear lbl_sturefnum, lbl_student_name or lbl_date_and_time, which keep their last values.
    /// </summary>
    protected void Reset()
    {
        lbl_submission_datetime.Text = "";
        lbl_date_data.Text = "";
        lbl_time_data.Text = "";
        lbl_reporting_person_data.Text = "";
        lbl_reason_data.Text = "";
        txt_action.Text = "";
        txt_detail.Text = "";
        pnl_main.Enabled = false;
        btn_accept.Enabled = false;
        btn_reject.Enabled = false;
    }

    /// <summary>
    /// Fills the detail controls from the selected submission joined to its student, or calls Reset
    /// when nothing is selected. It ends by refreshing update_panel_main so partial postbacks show
    /// the change.
    /// </summary>
    protected void LoadCommunicationInfo()
    {
        string table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingCommunication");
        string sTabNameStudent = SqlTableDefinitions.GetAYearTablename("Students");

        // SelectedValue is empty when the list has no selection, for example after the last
        // pending submission has been removed.
        if (lbox_students.SelectedValue != "")
        {
            // The value is the IncomingCommunicationID bound as DataValueField in
            // LoadCommunication, so it parses as an integer.
            int communication_id = Convert.ToInt32(lbox_students.SelectedValue);
            // The configured system zone is the source zone for CONVERT_TZ in the query below.
            string sSystemTimeZoneDefault = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
            // The dTime column treats a stored time of exactly 00:00:00 as "no time" and returns
            // an empty string. Any other time is converted from the system zone to the district
            // zone and shown as 24-hour hours:minutes, e.g. 14:05. The dDate column formats the
            // unconverted value as month/day/year without leading zeros.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT i.IncomingCommunicationID "+
                                                               ", i.StuRefNum "+
                                                               ", i.DateAndTime "+
                                                               ", DATE_FORMAT(i.DateAndTime, '%c/%e/%Y') AS dDate "+
                                                               ", (CASE WHEN TIME(i.DateAndTime) = '00:00:00' THEN '' "+
                                                                    "ELSE DATE_FORMAT(CONVERT_TZ(i.DateAndTime, '" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) "+
                                                                  "AS dTime "+
                                                               ", i.TeacherNumber "+
                                                               ", i.Teacher AS ReportingPerson "+
                                                               ", i.Reason "+
                                                               ", i.`Action` "+
                                                               ", i.Detail "+
                                                               ", i.UpdateDate "+
                                                               ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName "+
                                                           "FROM " + table_name + " i "+
                                                          "JOIN " + sTabNameStudent + " s "+
                                                            "ON s.StuRefNum = i.StuRefNum "+
                                                         "WHERE i.IncomingCommunicationID = " + communication_id + ";");

            // Only the first row is used. The inner JOIN drops a submission whose StuRefNum has no
            // student row, and Rows[0] would then throw.
            lbl_submission_datetime.Text = dt.Rows[0]["UpdateDate"].ToString();
            lbl_sturefnum.Text = dt.Rows[0]["StuRefNum"].ToString();
            lbl_student_name.Text = dt.Rows[0]["StudentName"].ToString();
            // The raw DateAndTime is kept in a label because btn_accept_Click parses it back and
            // converts its time zone from this text.
            lbl_date_and_time.Text = dt.Rows[0]["DateAndTime"].ToString();
            lbl_date_data.Text = dt.Rows[0]["dDate"].ToString();
            lbl_time_data.Text = dt.Rows[0]["dTime"].ToString();
            lbl_reporting_person_data.Text = dt.Rows[0]["ReportingPerson"].ToString();
            lbl_reason_data.Text = dt.Rows[0]["Reason"].ToString();
            // Action and Detail go into editable text boxes, so whatever the user types there is
            // what btn_accept_Click inserts.
            txt_action.Text = dt.Rows[0]["Action"].ToString();
            txt_detail.Text = dt.Rows[0]["Detail"].ToString();
        }
        else
        {
            // Reset also disables the accept and reject buttons, so neither can run on an empty
            // selection.
            Reset();
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Binds every pending submission, joined to its student, to the list box. The text has the
    /// form "Last, First - mm/dd/yy (Reason)" and the value is the submission id. Entries are
    /// sorted oldest date first, and the count is shown.
    /// </summary>
    protected void LoadCommunication()
    {
        string table_name_1 = SqlTableDefinitions.GetAYearTablename("Students");
        string table_name_2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingCommunication");
        // IFNULL keeps CONCAT from collapsing to NULL when a name part is missing. The sort uses
        // only DATE(), so entries from the same day have no defined order among themselves.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT i.IncomingCommunicationID, i.StuRefNum, " +
                                                               "CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,''), ' - ', DATE_FORMAT(i.DateAndTime, '%m/%d/%y'), ' (', i.Reason, ')') AS StudentNameReason " +
                                                                "FROM " + table_name_2 + " i JOIN " + table_name_1 + " AS s ON i.StuRefNum = s.StuRefNum " +
                                                                "ORDER BY DATE(i.DateAndTime) ASC;");
        // With rows present, the first entry is selected and the panel and buttons are enabled.
        // With none, they stay as they were, and LoadCommunicationInfo's Reset then disables them.
        if (dt.Rows.Count > 0)
        {
            lbox_students.SelectedIndex = 0;
            pnl_main.Enabled = true;
            btn_accept.Enabled = true;
            btn_reject.Enabled = true;
        }
        lbox_students.DataTextField = "StudentNameReason";
        lbox_students.DataValueField = "IncomingCommunicationID";
        lbox_students.DataSource = dt;
        lbox_students.DataBind();

        // The pending count is the number of rows just bound, so it drops by one after each accept
        // or reject.
        lbl_pending_files_number.Text = dt.Rows.Count.ToString();
        update_panel_main.Update();

    }

    /// <summary>
    /// Deletes the selected submission without copying it anywhere. It then rebuilds the list and
    /// the detail fields so the next oldest entry is shown.
    /// </summary>
    protected void btn_reject_Click(object sender, EventArgs e)
    {
        string table_name_2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingCommunication");
        int communication_id = Convert.ToInt32(lbox_students.SelectedValue);

        string sqlText = "DELETE FROM " + table_name_2 + " WHERE IncomingCommunicationID = " + communication_id + ";";
        // The single DELETE statement is run through the transaction helper.
        DataAccess.RunNonQueryTransaction(sqlText);
        LoadCommunication();
        LoadCommunicationInfo();
    }

    /// <summary>
    /// Copies the displayed submission, including any edits to Action and Detail, into the
    /// communication table and deletes the incoming row in one batch. It then prepares the email
    /// window for the new record.
    /// </summary>
    protected void btn_accept_Click(object sender, EventArgs e)
    {
        string sCommunicationTabName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");
        string sInComCommTabName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingCommunication");
        // These values come from labels filled by LoadCommunicationInfo, so accept uses what was
        // last displayed rather than re-reading the row.
        long stu_refnum = Convert.ToInt64(lbl_sturefnum.Text);

        string date_time = lbl_date_and_time.Text;

        // -- switch time zone
        DateTime dt_tz = (Convert.ToDateTime(date_time));
        // Treats the stored value as district time and converts it to the server's local zone. For
        // example, with a district at UTC-6 and a server at UTC-5, 09:00 becomes 10:00.
        // FindSystemTimeZoneById throws when the stored name is not a known zone.
        DateTime dateTime_time_zone = System.TimeZoneInfo.ConvertTime(dt_tz, System.TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), System.TimeZoneInfo.Local);
        date_time = dateTime_time_zone.ToString();

        // The value is reformatted for MySQL and wrapped in single quotes. The email body below
        // shows this same quoted string.
        date_time = "'" + Common_thread_safe.ReformatDateTimeForMySQL(date_time) + "'";
        // StringCleaner output is wrapped in quotes for the SQL text, and those quotes also appear
        // in the email body.
        string reporting_person = "'" + Common_thread_safe.StringCleaner(lbl_reporting_person_data.Text) + "'";
        string reason = "'" + Common_thread_safe.StringCleaner(lbl_reason_data.Text) + "'";
        string action = txt_action.Text;
        // An empty Action or Detail is stored as SQL NULL rather than an empty string, and the
        // email body then shows the word NULL.
        if (action != "")
        {
            action = "'" + Common_thread_safe.StringCleaner(action) + "'";
        }
        else
        {
            action = "NULL";
        }
        string detail = txt_detail.Text;
        if (detail != "")
        {
            detail = "'" + Common_thread_safe.StringCleaner(detail) + "'";
        }
        else
        {
            detail = "NULL";
        }

        // UpdateDate is set by the database's NOW() rather than by the web server clock.
        string sqlText_1 = "INSERT INTO " + sCommunicationTabName + " (StuRefNum, DateAndTime, ReportingPerson, Reason, " +
                                    "`Action`, Detail, UpdateDate) " +
                            "VALUES (" + stu_refnum + " , " + date_time + " , " + reporting_person + " , " + reason + " , " + action + " , " + detail + " , NOW());";
        int communication_id = Convert.ToInt32(lbox_students.SelectedValue);

        string sqlText_2 = "DELETE FROM " + sInComCommTabName + " WHERE IncomingCommunicationID = " + communication_id + ";";
        // Both statements are sent as one batch to RunInsertTranReturnIdentity. The returned value
        // is taken as the new communication id, which Send_Email later matches against
        // AutoSequenceID.
        int iResult = DataAccess.RunInsertTranReturnIdentity(sqlText_1 + sqlText_2);

        // This label carries the new id across to the separate postback raised by the email
        // button.
        lbl_communication_id_for_email.Text = iResult.ToString();

        // -- prepare the notification email
        string student_full_name = lbl_student_name.Text;
     

        // The body is built from the same quoted values used in the INSERT, so reporter, date,
        // reason, action and detail appear with their quotes or as NULL.
        string str = "</br></br><table><tr><td>This email is to inform you a communication record has been created for " + student_full_name + ".  The details are listed below.</td></tr></table><br /><big>Incident Details:</big><table><tr><td width=\"40\">&nbsp;</td><td>";
        str += "<table cellpadding=\"2\"><tr><td align=\"right\">Reported By:</td><td>" + reporting_person + "</td></tr><tr><td align=\"right\">Date and Time:</td><td>" + date_time + "</td></tr>";
        str += "<tr><td align=\"right\">Action:</td><td>" + action + "</td></tr>";
        str += "<tr><td align=\"right\">Reason:</td><td>" + reason + "</td></tr>";
        str += "<tr><td align=\"right\">Detail:</td><td>" + detail + "</td></tr></table>";
        str += "</td></tr></table>";

        rad_editor_email_body.Content = str;
        // Recipients and checkboxes are cleared so each accepted record starts its email with no
        // addresses chosen.
        txt_email_to.Text = "";
        txt_reply_to.Text = "";
        cb_email_advisor.Checked = false;
        cb_email_primary_contact.Checked = false;
        cb_email_Teachers.Checked = false;
        up_email.Update();
        // Reloading after the DELETE removes the accepted submission from the list and shows the
        // next one.
        LoadCommunication();
        LoadCommunicationInfo();
        // The script clicks the element with the show-email button's rendered client id under the
        // master page placeholder. Renaming the button or the placeholder changes that id, and the
        // click then finds no element.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'> document.getElementById('ctl00_ContentPlaceHolder_main_btn_show_email').click();</script>", false);
    }

    protected void btn_email_Click(object sender, EventArgs e)
    {
        // Sends the notification for the record whose id btn_accept_Click stored in
        // lbl_communication_id_for_email.
        Send_Email();
    }

    /// <summary>
    /// Reads the accepted record back by id to get the student number, then collects addresses from
    /// each checked source and the typed fields. It sends once only if there is a To or CC address,
    /// and writes an audit entry with the result. The body comes from the editor as the user left
    /// it.
    /// </summary>
    protected void Send_Email()
{
    string sStuRefNum = "";
    string sCommunicationId = lbl_communication_id_for_email.Text;
    string sTabNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
    string sTabNameTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
    string sTabNameComm = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

    // Controls are looked up in pnl_email by id. A renamed control makes FindControl return null,
    // and reading Checked or Content would then throw.
    CheckBox cbPrimaryContact = ((CheckBox)pnl_email.FindControl("cb_email_primary_contact"));
    bool email_primary_contact = cbPrimaryContact.Checked;
    CheckBox cbTeacher = ((CheckBox)pnl_email.FindControl("cb_email_advisor"));
    bool email_teacher = cbTeacher.Checked;
    CheckBox cbTeacherCourses = ((CheckBox)pnl_email.FindControl("cb_email_Teachers"));
    bool email_teacher_courses = cbTeacherCourses.Checked;
    RadEditor rad_editor_email = ((RadEditor)pnl_email.FindControl("rad_editor_email_body"));
    TextBox txtTo = ((TextBox)pnl_email.FindControl("txt_email_to"));
    TextBox txtReplyTo = ((TextBox)pnl_email.FindControl("txt_reply_to"));

    string strEmails = "";
    string strReplyToEmails = "";
    string strCcEmails = "";
    string strBody = rad_editor_email.Content;
    // This requires the session to hold a CurrentUserSettings object under "currUserObject"; the
    // cast fails otherwise.
    string userName = ((CurrentUserSettings)(HttpContext.Current.Session["currUserObject"])).UserName;

    string lic_district = Lic_Specs.CurrentBuildingSpecs().lic_Name;
    string lic_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
    // Builds a school-year label from the session year, so a year N becomes "N-(N+1)".
    string lic_syear = (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"])).ToString() + "-" + ((Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"])) + 1).ToString();

    // -- get student info
    string sqlText_1 = "SELECT CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, com.StuRefNum, " +
                             "DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate, DATE_FORMAT(DateAndTime, '%H:%i') AS dTime, com.ReportingPerson, " +
                               "com.Reason, com.`Action`, com.Detail " +
                         "FROM " + sTabNameComm + " com " +
                        "JOIN " + sTabNameStudents + " s ON s.StuRefNum = com.StuRefNum WHERE AutoSequenceID = " + sCommunicationId + ";";
    DataTable dtStuInfo = DataAccess.RunSqlQuerywithDataTable(sqlText_1);

    // Only the first row is used. The id must match an AutoSequenceID in the communication table,
    // or Rows[0] throws.
    sStuRefNum = dtStuInfo.Rows[0]["StuRefNum"].ToString();

    string mailSubject = "New Communication Record";
    bool mailIsBodyHtml = true;
    // The sender address is the first admin settings row's SendFromEmailAddress; it is validated
    // before use further down.
    string mailFrom = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

    MailMessage msg = new MailMessage();
    string email_address = "";

    // advisor
    if (email_teacher == true)
    {
        // The advisor is the teacher whose TeacherNumber equals the student's HomeRoom, skipping
        // empty emails. Only the first matching row is used, and it goes to CC, not To.
        DataTable email_address_data = DataAccess.RunSqlQuerywithDataTable("SELECT t.Email FROM " + sTabNameStudents + " s JOIN " + sTabNameTeachers + " t ON s.HomeRoom = t.TeacherNumber WHERE s.StuRefNum = " + sStuRefNum + " AND t.Email != '';");

        if (email_address_data.Rows.Count > 0)
        {
            // email_address is assigned before the validity check and is later printed as the
            // audit Cc line. It stays empty when the advisor box is unchecked or no row matches.
            email_address = email_address_data.Rows[0]["Email"].ToString();

            if (Common_thread_safe.IsValidEmailAddress(email_address))
            {
                msg.CC.Add(email_address);
            }
        }
    }

    // primary contact email - all 8 possible email addresses
    if (email_primary_contact == true)
    {
        // These two table names are used exactly as written, without year or building resolution.
        string sTabNameStudentContact = "StuContactRef";
        string sTabNameContact = "Contacts";
        // Selects every contact linked to the student with RecordType 1, reading all eight email
        // columns per contact.
        DataTable email_address_data = DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , c.LastName , c.FirstName , Email AS ContactEmail1 , " +
                                                                           "Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , " +
                                                                           "Email5 AS ContactEmail5 , Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , " +
                                                                           "Email8 AS ContactEmail8 " +
                                                                           "FROM " + sTabNameContact + " c JOIN " + sTabNameStudentContact + " scr " +
                                                                           "ON c.FamRefNum = scr.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = " + sStuRefNum + ";");
        for (int i = 0; i < email_address_data.Rows.Count; i++)
        {
            string[] cEmails = new string[8];
            cEmails[0] = email_address_data.Rows[i]["ContactEmail1"].ToString();
            cEmails[1] = email_address_data.Rows[i]["ContactEmail2"].ToString();
            cEmails[2] = email_address_data.Rows[i]["ContactEmail3"].ToString();
            cEmails[3] = email_address_data.Rows[i]["ContactEmail4"].ToString();
            cEmails[4] = email_address_data.Rows[i]["ContactEmail5"].ToString();
            cEmails[5] = email_address_data.Rows[i]["ContactEmail6"].ToString();
            cEmails[6] = email_address_data.Rows[i]["ContactEmail7"].ToString();
            cEmails[7] = email_address_data.Rows[i]["ContactEmail8"].ToString();

            // The j range 0 to 7 covers all eight slots. Each valid trimmed address goes into To
            // and is appended with a trailing comma to strCcEmails, which the audit prints on its
            // To line.
            for (int j = 0; j <= 7; j++)
            {
                if (Common_thread_safe.IsValidEmailAddress(cEmails[j].Trim()))
                {
                    msg.To.Add(cEmails[j].Trim());
                    strCcEmails += cEmails[j].Trim() + ",";
                }
            }
        }
    }

    // teachers courses
    if (email_teacher_courses == true)
    {
        string sTabNameScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string sTabNameCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sTabNameCourseSec = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        // Gets the terms whose dates include today, excluding codes 1 and 17, highest code first.
        DataTable dtCurrTerm = GetCurrentTermInfo();

        string termCodeList = "";
        // Builds a comma-separated list. For example, current terms 9 and 2 give "9,2," before
        // trimming.
        for (int i = 0; i < dtCurrTerm.Rows.Count; i++)
        {
            termCodeList += dtCurrTerm.Rows[i]["CurrentTermCode"].ToString() + ",";
        }

        // Drops the trailing comma; when no term is current, the fixed list on the next line is
        // used instead.
        if (!String.IsNullOrEmpty(termCodeList))
            termCodeList = termCodeList.Substring(0, termCodeList.Length - 1);
        else
            termCodeList = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";

        // Finds each distinct teacher of the student's course sections in the listed terms,
        // limited to the current building's student rows. Each valid teacher email is added to CC.
        string sqlText = "SELECT DISTINCT s.StuRefNum , cs.Teacher AS TeacherNumber , t.Teacher , " +
                              "t.Email , CONCAT(s.FirstName, ' ', s.LastName) AS FullName " +
                           "FROM " + sTabNameStudents + " s " + 
                          "JOIN " + sTabNameScheduleGrades + " sg ON s.StuRefNum = sg.StuRefNum " +
                          "JOIN " + sTabNameCourses + " c ON c.CourseNum = sg.Courses " +
                          "JOIN " + sTabNameCourseSec + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections " +
                          "JOIN " + sTabNameTeachers + " t ON cs.Teacher = t.TeacherNumber " +
                          "WHERE s.StuRefNum = " + sStuRefNum + " " +
                            "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                            "AND cs.TermCode IN (" + termCodeList + ");";

        DataTable teacher_emails = DataAccess.RunSqlQuerywithDataTable(sqlText);

        for (int i = 0; i < teacher_emails.Rows.Count; i++)
        {
            string email = teacher_emails.Rows[i]["Email"].ToString().Trim();

            if (Common_thread_safe.IsValidEmailAddress(email))
            {
                msg.CC.Add(email);
            }
        }
    }



    // The typed To field is split on commas. Each entry is trimmed, and invalid entries are
    // skipped without notice.
    strEmails = txtTo.Text;
    strReplyToEmails = txtReplyTo.Text;

    if (strEmails != "")
    {
        string[] mailTo = strEmails.Split(',');

        for (int i = 0; i < mailTo.Length; i++)
        {
            if (Common_thread_safe.IsValidEmailAddress(mailTo[i].Trim()))
                msg.To.Add(mailTo[i].Trim());
        }
    }

    // Reply-to addresses follow the same split, trim and validate rule, but they do not count as
    // recipients below.
    if (strReplyToEmails != "")
    {
        string[] mailReplyTo = strReplyToEmails.Split(',');

        for (int i = 0; i < mailReplyTo.Length; i++)
        {
            if (Common_thread_safe.IsValidEmailAddress(mailReplyTo[i].Trim()))
                msg.ReplyToList.Add(mailReplyTo[i].Trim());
        }
    }

    // From is set only for a valid sender address. The display name is looked up by the building
    // number parsed as Int16, so a non-numeric lic_number would throw.
    if (Common_thread_safe.IsValidEmailAddress(mailFrom))
    {
        msg.From = new MailAddress(mailFrom, Common.GetSenderDisplayName(Convert.ToInt16(lic_number)));
    }

    // With no To or CC addresses, nothing is sent and nothing is logged; reply-to addresses alone
    // do not count.
    if (msg.To.Count != 0 || msg.CC.Count != 0)
    {
        int iCurrentUserId = CurrentUserSettings.GetCurrentUserSettings().UserID;
        // The current user's office signature is read through this connection and appended after
        // two line breaks.
        MySqlConnection sqlConnection = new MySqlConnection(DataAccess.ConnectionString());
        string sEmailSignatureOffice = Common_thread_safe.GetEmailSignatureOffice(iCurrentUserId, sqlConnection);
        string sEmailBodyWithSig = strBody + "<br><br>" + sEmailSignatureOffice;

        msg.Subject = mailSubject;
        msg.Body = sEmailBodyWithSig;
        msg.IsBodyHtml = mailIsBodyHtml;
        msg.Priority = MailPriority.Normal;

        string emailErrorMsg = "";
        string sAuditTrailStatus = "";

        // SendEmail fills emailErrorMsg through ref on failure. That text is shown in the alert
        // and recorded as the audit status.
        if (Common.SendEmail(msg, ref emailErrorMsg))
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
            sAuditTrailStatus = "Email Success";
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + emailErrorMsg + "'); </script>", false);
            sAuditTrailStatus = "Email Error:  " + emailErrorMsg;
        }

        // Write transactions to the audit trail.
        string sActionSummaryMsg = "<table>" +
                                "<tr><td><b>" + lic_syear + " " + lic_district + "(" + lic_number + ") Discipline Email sent by user: </b>" + userName + ". </td></tr>" +
                                "<tr><td><b>" + cbPrimaryContact.Text + ":  </b>" + cbPrimaryContact.Checked.ToString() + "</td></tr>" +
                                "<tr><td><b>" + cbTeacher.Text + ":  </b>" + cbTeacher.Checked.ToString() + "</td></tr>" +
                                "<tr><td><b>" + cbTeacherCourses.Text + ":  </b>" + cbTeacherCourses.Checked.ToString() + "</td></tr>" +
                                "<tr><td><b>From:  </b>" + mailFrom + "</td></tr>" +
                                "<tr><td><b>Reply To Address:  </b>" + mailFrom + "</td></tr>" +
                                "<tr><td><b>Subject:  </b>" + mailSubject + "</td></tr>" +
                                "<tr><td><b>To:  </b>" + strEmails + "';'" + strCcEmails + "</td></tr>" +
                                "<tr><td><b>Cc:  </b>" + email_address + "</td></tr>" +
                                "<tr><td><b>Body:  </b>" + sEmailBodyWithSig + "</td></tr>" +
                                "<tr><td><b>Status:  </b>" + sAuditTrailStatus + "</td></tr></table>";

        // The summary lists mailFrom as the reply-to address and prints the typed To addresses
        // followed by the primary contact addresses on the To line.
        SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, lic_number, lic_syear, sActionSummaryMsg, 6, userName);
    }
}

/// <summary>
/// Maps one term code to a comma-separated list of term codes, grouped by the case comments below.
/// For example, 11, in the quarter group, gives "1,2,4,8,11,17". Any code without a case returns an
/// empty string.
/// </summary>
protected string GetCurrentTermList(int current_term_code)
    {
        string term_list = "";

        switch (current_term_code)
        {
            // Year-long Classes
            case 1:
            // Codes 1 and 17 share the year-long list, which covers every code from 1 to 17.
            case 17:
                term_list = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17";
                break;
            // Semester 1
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
            // Semester 2
            case 8:
                term_list = "1,2,4,5,8,11,12,17";
                break;
            case 9:
                term_list = "1,2,3,5,6,9,13,14,17";
                break;
            case 10:
                term_list = "1,3,6,7,10,15,16,17";
                break;
            // Quarter 1 - 4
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
            // Quarter 5 - 8
            case 15:
                term_list = "1,3,6,7,10,15,17";
                break;
            case 16:
                term_list = "1,3,7,10,16,17";
                break;
            //Summer
            case 35:
                // The summer code maps only to itself.
                term_list = "35";
                break;
        }

        return term_list;
    }

    /// <summary>
    /// Returns the term codes whose StartDate to EndDate range includes today's server date. The
    /// join to Static_Terms keeps only codes listed there, and codes 1 and 17 are left out. Results
    /// are ordered highest code first, with start and end dates as mm/dd/yyyy.
    /// </summary>
    protected DataTable GetCurrentTermInfo()
{
    string sCalendarTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
    string sStaticTermTablename = "Static_Terms";

    // Builds today's server-local date as M/D/YYYY without leading zeros, which
    // ReformatDateForMySQL then converts for the comparisons below.
    string[] currentDate = new string[] { DateTime.Now.Date.Month.ToString(), "/",
                                          DateTime.Now.Date.Day.ToString(), "/",
                                          DateTime.Now.Date.Year.ToString() };

    string sCurrentDatestr = String.Concat(currentDate);

    string sqlText = "SELECT td.TermCode AS CurrentTermCode "+
                            ", DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS CurrentTermStartDate "+
                            ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS CurrentTermEndDate "+
                        "FROM " + sCalendarTableName + " td "+
                       "JOIN " + sStaticTermTablename + " s "+
                         "ON td.TermCode = s.TermCode "+
                       "WHERE td.StartDate <= '" + Common_thread_safe.ReformatDateForMySQL(sCurrentDatestr) + "' "+
                         "AND td.EndDate >= '" + Common_thread_safe.ReformatDateForMySQL(sCurrentDatestr) + "' "+
                         "AND td.TermCode NOT IN (1,17) "+
                       "ORDER BY td.TermCode DESC;";
    return DataAccess.RunSqlQuerywithDataTable(sqlText);
}

}
