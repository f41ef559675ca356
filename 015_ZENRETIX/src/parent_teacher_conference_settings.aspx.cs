/*
 * Administers parent-teacher conferences for the current building: it sets the building's
 * conference sign-up status, chooses which teachers take part, creates, edits and deletes
 * conference dates with their per-teacher appointment slots, and emails sign-up notices to the
 * contacts of the affected students. Page_Load checks access, reads the district time zone into
 * ViewState, and then fills the status radio list, the teacher repeater, the conference list box
 * and the detail FormView, in that order. The list box value is the parent id, the letter X, then
 * the conference id. LoadConferenceData, DeleteConferenceData and
 * HighlightRecordFromConferenceList all read or set that value, which is how the list and the
 * detail view stay linked. Times are converted from the district zone to server-local time on
 * save, and back with MySQL CONVERT_TZ on load. Each view change reaches the browser through an
 * explicit UpdatePanel.Update call.
 */
using Telerik.Web.UI;
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using System.Net.Mail;


/// <summary>
/// Apart from control state, the two time-zone properties are the only values this class keeps
/// between postbacks; everything else is read again from the database or from the controls when it
/// is needed.
/// </summary>
public class parent_teacher_conference_settings : System.Web.UI.Page
{
    /// <summary>
    /// Server controls declared in the page markup; the FormView's template controls (pickers,
    /// hidden id text boxes, buttons) are not fields and are reached with FindControl on
    /// fv_main.Row.
    /// </summary>
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_email;
    protected Panel pnl_email;
    protected Label lbl_not_emailed;
    protected Repeater rpt_not_sent;
    protected Label lbl_emailed;
    protected Repeater rpt_sent;
    protected UpdatePanel update_pnl_main;
    protected Label lbl_family_access;
    protected RadioButtonList rbl_select;
    protected AjaxControlToolkit.TabContainer tb_main;
    protected AjaxControlToolkit.TabPanel tab_conferences_new;
    protected Panel pnl_conferences_new;
    protected Label lbl_conferencess;
    protected UpdatePanel update_panel_conference_list;
    protected ListBox lbox_conference_records;
    protected Panel pnl_conference_info;
    protected UpdatePanel update_panel_conference_detail;
    protected Button btn_insert;
    protected FormView fv_main;
    protected TextBox txt_dummy;
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderX;
    protected AjaxControlToolkit.TabPanel tab_teachers;
    protected Panel pnl_teachers;
    protected Repeater rpt_teachers;
    protected LinkButton lb_student_data;
    protected LinkButton lb_report_for_day;
    protected LinkButton lb_report_by_student;
    protected LinkButton lb_contacts;
    protected LinkButton lb_online_parent_settings;

    /// <summary>
    /// Sentinel returned by UpdateConferenceData when a check fails and an alert has been shown,
    /// and passed to HighlightRecordFromConferenceList to clear the list selection;
    /// fv_main_ItemCommand stays in the current mode when it sees this value, so the user's entries
    /// remain on screen.
    /// </summary>
    private string kSelectNothing = "0X0";
    /// <summary>
    /// Sentinel asking HighlightRecordFromConferenceList to select the first list item, or nothing
    /// when the list is empty; it cannot match a real list value, because those are built with
    /// CONCAT around an X.
    /// </summary>
    private string kSelectFirstRecord = "-2";

    /// <summary>
    /// District time-zone key from the admin info table, kept in ViewState so that it survives
    /// postbacks after Page_Load sets it on the first request; LoadConferenceData passes it to
    /// MySQL CONVERT_TZ as the target zone. Returns an empty string when it was never set, as on
    /// the in-district branch that returns early.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string _value = (string)ViewState["pDistrictTimeZoneValue"];
            if (_value != null)
            {
                return _value;
            }
            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// Display text of the district time zone, held in ViewState like pDistrictTimeZoneValue;
    /// UpdateConferenceData passes it to TimeZoneInfo.FindSystemTimeZoneById, so it must equal a
    /// system time-zone id or saving a conference throws.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string _value = (string)ViewState["pDistrictTimeZoneText"];
            if (_value != null)
            {
                return _value;
            }
            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    /// <summary>
    /// Runs the setup only on the first request; postbacks skip it because ViewState and control
    /// state carry the loaded values forward.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Access check, run on every request including postbacks: a user id of -1 or an
        // administrator privilege of YES may use the page, and every other user is redirected to
        // NotAuth.aspx.
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == (int)Common.UserAdministrationPriv.YES)
        {
            if (!Page.IsPostBack)
            {
                //Check if logged into district.  
                if (Lic_Specs.LoggedIntoDistrict() == false)
                {
                    // Building number 0 selects the admin info table that holds the time zone;
                    // LoadAdminInfo and rbl_select_OnSelectedIndexChanged use the one-argument
                    // overload instead.
                    int _dbBuildingNumber = 0;
                    string _admin_info_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", _dbBuildingNumber);

                    // Rows[0] below expects at least one row; an empty result throws before either
                    // panel is shown.
                    DataTable dtTimeZone = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT TimeZoneValue, TimeZoneText FROM " + _admin_info_tablename + ";");

                    // Set District TimeZone
                    pDistrictTimeZoneValue = dtTimeZone.Rows[0]["TimeZoneValue"].ToString();
                    pDistrictTimeZoneText = dtTimeZone.Rows[0]["TimeZoneText"].ToString();
                    
                    // Set visibility on priv panels
                    pnl_notindistrict.Visible = true;
                    pnl_indistrict.Visible = false;
                }
                else
                {
                    // Set visibility on priv panels
                    pnl_notindistrict.Visible = false;
                    // When logged into the district, the page only shows the in-district panel and
                    // returns, so none of the lists below are loaded and both time-zone properties
                    // stay empty.
                    pnl_indistrict.Visible = true;
                    return;
                }

                //Upon Page load binding the Data.
                LoadAdminInfo();

                //Loads The teacher list.
                LoadTeachers();

                //Load the conference records in a list box
                LoadConferenceList();

                //Load the conference information.
                LoadConferenceData();

                // The load order matters: LoadConferenceList selects the first list item,
                // LoadConferenceData reads that selection to fill the FormView, and the main panel
                // is refreshed last.
                update_pnl_main.Update();
            }
        }
        else
        {
            Response.Redirect("~/NotAuth.aspx");
        }
    }

    /// <summary>
    /// Sets the status radio list from the stored ParentTeacherConferenceStatus: 0 maps to C, 1 to
    /// O and 2 to L, the inverse of rbl_select_OnSelectedIndexChanged. If there is no row, or the
    /// value is any other number, the radio list stays as the markup set it.
    /// </summary>
    protected void LoadAdminInfo()
    {
        string _admin_info_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT ParentTeacherConferenceStatus FROM " + _admin_info_tablename + ";");

        if (dt.Rows.Count > 0)
        {
            int _status = Convert.ToInt32(dt.Rows[0]["ParentTeacherConferenceStatus"]);
            switch (_status)
            {
                case 0:
                    rbl_select.SelectedValue = "C";
                    break;

                case 1:
                    rbl_select.SelectedValue = "O";
                    break;

                case 2:
                    rbl_select.SelectedValue = "L";
                    break;

                default:
                    break;
            }
        }
    }


    /// <summary>
    /// Saves the chosen status, then reloads the list and the detail view, because
    /// LoadConferenceData shows the Send E-Mail button only while the status is O.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string _admin_info_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string _val = rbl_select.SelectedValue;
        int _status = 0;
        // C, O and L become 0, 1 and 2; any other value falls through to the default with _status
        // still 0, so it is stored as the value for C.
        switch (_val)
        {
            case "C":
                _status = 0;
                break;

            case "O":
                _status = 1;
                break;

            case "L":
                _status = 2;
                break;

            default:
                break;
        }

        // _status is an integer, so it is placed in the statement unquoted.
        TelmeLio.DataAccess.RunNonQueryTransaction(@"UPDATE " + _admin_info_tablename + " SET ParentTeacherConferenceStatus = " + _status.ToString() + ";");
        LoadConferenceList();
        LoadConferenceData();
        update_pnl_main.Update();
    }

    /// <summary>
    /// Checks the date and time pickers before a save and returns true only when a date is chosen
    /// and the start time is strictly earlier than the end time. Each failure registers one alert
    /// script and moves focus to the offending picker. Because the checks nest, only the first
    /// failing condition is reported. Equal times fail, for example 10:00 to 10:00.
    /// </summary>
    protected bool ValidateDateTime(RadDatePicker rad_conference_date, RadTimePicker rad_start_time, RadTimePicker rad_end_time)
    {
        bool _time_valid = true;

        // IsEmpty covers a blank picker; a non-empty picker without a SelectedDate fails
        // separately, with the valid-date alert.
        if (rad_conference_date.IsEmpty == false)
        {
            if (rad_conference_date.SelectedDate.HasValue == true)
            {
                if (rad_start_time.SelectedTime != null && rad_end_time.SelectedTime != null)
                {
                    // Compares TimeSpans of time of day only; both times share the one conference
                    // date, so an end time past midnight cannot be entered.
                    if (rad_start_time.SelectedTime < rad_end_time.SelectedTime)
                    {
                        _time_valid = true;
                    }
                    else
                    {
                        // display error message.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidationTimeRangeScript", "<script language='javascript'>alert('Start Time must be before End Time.'); </script>", false);
                        rad_start_time.Focus();
                        _time_valid = false;
                    }
                }
                else
                {
                    // display error message.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidationTimeScript", "<script language='javascript'>alert('Please select a valid time.'); </script>", false);

                    // When both times are absent, the end time is focused first and the start time
                    // last, so the start time keeps the focus.
                    if (rad_end_time.SelectedTime == null)
                    {
                        rad_end_time.Focus();
                    }

                    if (rad_start_time.SelectedTime == null)
                    {
                        rad_start_time.Focus();
                    }

                    _time_valid = false;
                }
            }
            else
            {
                // display error message.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidationDateScript", "<script language='javascript'>alert('Please select a valid date.'); </script>", false);
                rad_conference_date.Focus();
                _time_valid = false;
            }
        }
        else
        {
            // display error message.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidationDateTimeScript", "<script language='javascript'>alert('Please select valid date and times.'); </script>", false);
            rad_conference_date.Focus();
            _time_valid = false;
        }

        return _time_valid;
    }


    /// <summary>
    /// Emails the sign-up notice for one conference name to the contacts of the students tied to
    /// participating teachers, then logs the run and shows who was and was not emailed. The
    /// button's CommandArgument carries the ConferenceParentID, so the subject lists every date
    /// under that name, not just the selected date. The steps run in this order: gather the dates,
    /// settle the sender addresses, build the recipient tables, send one mail per family, write the
    /// log entry, show the status.
    /// </summary>
    protected void btn_email_Click(object sender, EventArgs e)
    {
        // Convert.ToInt32 throws if the button's CommandArgument is not numeric text.
        int _conference_parent_id = Convert.ToInt32(((Button)sender).CommandArgument);

        string _conference_parent_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ConferencesParent");
        string _conference_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string _admin_info_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        // The dates come back formatted MM/DD/YYYY and ordered by day, earliest first.
        DataTable dtC = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT c.ConferenceID " +
                                                                    ", DATE_FORMAT(c.ConferenceDate, '%m/%d/%Y') AS ConferenceDate " +
                                                                    " FROM " + _conference_parent_tablename + " cp JOIN " + _conference_tablename + " c ON cp.ConferenceParentID = c.ConferenceParentID " +
                                                                    " WHERE cp.ConferenceParentID = " + _conference_parent_id.ToString() + " ORDER BY DATE(c.ConferenceDate) ASC;");

        string _dstring = "";
        for (int i = 0; i < dtC.Rows.Count; i++)
        {
            _dstring += dtC.Rows[i]["ConferenceDate"].ToString() + ", ";
        }
        // Drops the trailing comma and space, so two dates A and B become "A, B"; with no rows the
        // string stays empty and the subject ends right after the colon.
        if (_dstring.Length >= 2) _dstring = _dstring.Remove(_dstring.Length - 2, 2);
        
        string _conferences = _dstring;

        bool _mailIsBodyHtml = true;
        
        #region GET Email-Sender Settings
        DataTable dtMailSettings = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT AlertReplyToEmailAddress " +
                ", SendFromEmailAddress FROM " + _admin_info_tablename + ";");

        string _mailFrom = dtMailSettings.Rows[0]["SendFromEmailAddress"].ToString();
        string _mailReplyTo = dtMailSettings.Rows[0]["AlertReplyToEmailAddress"].ToString();
        // Each address falls back to the other when it is invalid. An invalid sender with a valid
        // reply-to makes both the reply-to, and the reverse. Because the reply-to check runs after
        // the sender may already have been replaced, two invalid addresses both end up holding the
        // original reply-to value.
        if (!GalmeNia.Common_thread_safe.IsValidEmailAddress(_mailFrom)) _mailFrom = _mailReplyTo;
        if (!GalmeNia.Common_thread_safe.IsValidEmailAddress(_mailReplyTo)) _mailReplyTo = _mailFrom;

        // Only an empty value stops the run here; a non-empty address that is still invalid after
        // the fallback passes these checks.
        if (_mailFrom == "")
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "MissingSendFromEmailAddress", "<script language='javascript'>alert('Missing Send From Email Address.'); </script>", false);
            return;
        }

        if (_mailReplyTo == "")
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "MissingEmailAddress", "<script language='javascript'>alert('Missing Reply To Email Address.'); </script>", false);
            return;
        }
        #endregion

        // There is one row per contact, student and teacher combination, so the same family
        // appears many times.
        DataTable dtEmailRecipients = GetTeacherParentsAndStudents();

        // Distinct on the family number plus the contact name and address columns leaves one row
        // per family, as long as those columns agree across the family's rows. It also carries the
        // placeholder EmailList, Reason and StudentList columns that the two cloned result tables
        // need.
        DataTable dtTParents = GalmeNia.Common_thread_safe.SelectDistinct(dtEmailRecipients, "FamRefNum"
            , "ContactName", "ContactLastName", "Email1", "Email2", "Email3", "Email4", "Email5", "Email6", "Email7", "Email8", "EmailList", "Reason", "StudentList");

        // Family-to-student pairs, used to list each family's children once even when several
        // teachers link them.
        DataTable dtStudents = GalmeNia.Common_thread_safe.SelectDistinct(dtEmailRecipients, "FamRefNum", "StudentNameGrade");

        // Clone copies only the schema, giving two empty tables with the same columns for the sent
        // and not-sent repeaters.
        DataTable dtCEmailed = dtTParents.Clone(); // Emailed
        DataTable dtCNotEmailed = dtTParents.Clone(); // Not Emailed

        // The subject repeats the date list, so every family gets the same subject for this
        // conference name.
        string _mail_subject = "Parent-Teacher Conference Sign Up is Available: " + _conferences;

        string _contact_full_names = "";
        string _contact_full_names_not_sent = "";

        // One pass per family: collect its children, decide whether any of its eight addresses is
        // valid, send one message to all the valid ones, and record the outcome in exactly one of
        // the two result tables.
        for (int i = 0; i < dtTParents.Rows.Count; i++)
        {
            string _dm_ref_num = dtTParents.Rows[i]["FamRefNum"].ToString();
            string _firstName = dtTParents.Rows[i]["ContactName"].ToString();
            string _lastName = dtTParents.Rows[i]["ContactLastName"].ToString();
            string _email1 = dtTParents.Rows[i]["Email1"].ToString();
            string _email2 = dtTParents.Rows[i]["Email2"].ToString();
            string _email3 = dtTParents.Rows[i]["Email3"].ToString();
            string _email4 = dtTParents.Rows[i]["Email4"].ToString();
            string _email5 = dtTParents.Rows[i]["Email5"].ToString();
            string _email6 = dtTParents.Rows[i]["Email6"].ToString();
            string _email7 = dtTParents.Rows[i]["Email7"].ToString();
            string _email8 = dtTParents.Rows[i]["Email8"].ToString();
            string _emailsList = "";
            string _emailsListNot = "";
            string _contact_full_name_one = "";
            string _contact_full_name_one_not_sent = "";
            string _students_list = "";

            // GET All Linked Children
            DataRow[] foundRows = dtStudents.Select("FamRefNum = " + _dm_ref_num);

            // Builds "Name - Grade, Name - Grade" from the family's students; the trailing
            // separator is removed after the loop.
            foreach (DataRow row in foundRows)
            {
                string _student = row["StudentNameGrade"].ToString();
                _students_list += _student + ", ";
            }
            // A family with no matched students keeps an empty list, since no separator was ever
            // added.
            if (_students_list.Contains(", "))
                _students_list = _students_list.Remove(_students_list.Length - 2, 2);


            // Fill in the email forms.
            DataRow drC = dtCEmailed.NewRow(); // Emailed
            DataRow drCNot = dtCNotEmailed.NewRow(); // Not Emailed

            // One valid address among the eight is enough to attempt a send; invalid addresses are
            // only listed.
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_email1) || GalmeNia.Common_thread_safe.IsValidEmailAddress(_email2) || GalmeNia.Common_thread_safe.IsValidEmailAddress(_email3) || GalmeNia.Common_thread_safe.IsValidEmailAddress(_email4) || GalmeNia.Common_thread_safe.IsValidEmailAddress(_email5) || GalmeNia.Common_thread_safe.IsValidEmailAddress(_email6) || GalmeNia.Common_thread_safe.IsValidEmailAddress(_email7) || GalmeNia.Common_thread_safe.IsValidEmailAddress(_email8))
            {
                // The HTML body names each student on its own line after the heading, then appends
                // the current user's office signature when there is one.
                string _mailBody = "Parent-Teacher Conference Sign Up is available for: <br>";
                foreach (DataRow row in foundRows)
                {
                    string _student = row["StudentNameGrade"].ToString();
                    _mailBody += "<br> " + _student;
                }

                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                // Get signature from office account.
                string strSignature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(CurrentUserSettings.GetCurrentUserSettings().UserID, conn);

                if (strSignature != "")
                    _mailBody += "<br><br>" + strSignature;

                // The sender's display name is the address itself; priority is Normal and the body
                // is sent as HTML.
                MailMessage maillist = new MailMessage();
                maillist.From = new System.Net.Mail.MailAddress(_mailFrom, _mailFrom);
                maillist.ReplyToList.Add(_mailReplyTo);
                maillist.Subject = _mail_subject;
                maillist.Body = _mailBody;
                maillist.IsBodyHtml = _mailIsBodyHtml;
                maillist.Priority = System.Net.Mail.MailPriority.Normal;

                // All eight slots follow the same pattern: valid addresses join the To line and
                // _emailsList, non-empty invalid ones join _emailsListNot, and empty ones are
                // ignored.
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_email1))
                {
                    maillist.To.Add(_email1);
                    _emailsList += _email1 + ";";
                }
                else
                {
                    if (_email1 != "")
                    {
                        _emailsListNot += _email1 + ";";
                    }
                }

                #region Additional contact emails

                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_email2))
                {
                    maillist.To.Add(_email2);
                    _emailsList += _email2 + ";";
                }
                else
                {
                    if (_email2 != "")
                    {
                        _emailsListNot += _email2 + ";";
                    }
                }

                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_email3))
                {
                    maillist.To.Add(_email3);
                    _emailsList += _email3 + ";";
                }
                else
                {
                    if (_email3 != "")
                    {
                        _emailsListNot += _email3 + ";";
                    }
                }
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_email4))
                {
                    maillist.To.Add(_email4);
                    _emailsList += _email4 + ";";
                }
                else
                {
                    if (_email4 != "")
                    {
                        _emailsListNot += _email4 + ";";
                    }
                }
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_email5))
                {
                    maillist.To.Add(_email5);
                    _emailsList += _email5 + ";";
                }
                else
                {
                    if (_email5 != "")
                    {
                        _emailsListNot += _email5 + ";";
                    }
                }
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_email6))
                {
                    maillist.To.Add(_email6);
                    _emailsList += _email6 + ";";
                }
                else
                {
                    if (_email6 != "")
                    {
                        _emailsListNot += _email6 + ";";
                    }
                }
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_email7))
                {
                    maillist.To.Add(_email7);
                    _emailsList += _email7 + ";";
                }
                else
                {
                    if (_email7 != "")
                    {
                        _emailsListNot += _email7 + ";";
                    }
                }
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(_email8))
                {
                    maillist.To.Add(_email8);
                    _emailsList += _email8 + ";";
                }
                else
                {
                    if (_email8 != "")
                    {
                        _emailsListNot += _email8 + ";";
                    }
                }

                #endregion


                // Removes the trailing semicolon, so "a;b;" becomes "a;b".
                if (_emailsList.Length > 0) _emailsList = _emailsList.Remove(_emailsList.Length - 1, 1);
                if (_emailsListNot.Length > 0) _emailsListNot = _emailsListNot.Remove(_emailsListNot.Length - 1, 1);
                //SEND THE EMAIL
                string sendMsg = "";
                // SendEmail writes its message text into sendMsg whatever the outcome, and that
                // text becomes the Reason shown in the status lists.
                if (PrireTia.Common.SendEmail(maillist, ref sendMsg))
                {
                    // Only the columns shown in the status repeaters are filled; the other cloned
                    // columns stay DBNull.
                    drC["StudentList"] = _students_list;
                    drC["ContactName"] = _firstName;
                    drC["ContactLastName"] = _lastName;
                    drC["EmailList"] = _emailsList;
                    drC["Reason"] = sendMsg;
                    dtCEmailed.Rows.Add(drC);
                    _contact_full_name_one = _firstName + ",";
                }
                else
                {
                    // On this branch EmailList takes _emailsListNot, the addresses that did not
                    // pass validation.
                    drCNot["StudentList"] = _students_list;
                    drCNot["ContactName"] = _firstName;
                    drCNot["ContactLastName"] = _lastName;
                    drCNot["EmailList"] = _emailsListNot;
                    drCNot["Reason"] = sendMsg;
                    dtCNotEmailed.Rows.Add(drCNot);
                    _contact_full_name_one_not_sent = _firstName + ",";
                }
            }
            else
            {
                // Families with no valid address skip the send and go straight to the not-emailed
                // table.
                drCNot["StudentList"] = _students_list;
                drCNot["ContactName"] = _firstName;
                drCNot["ContactLastName"] = _lastName;
                drCNot["EmailList"] = _emailsListNot;
                if (_emailsListNot == "")
                    drCNot["Reason"] = "(No Contact email address)";
                else
                    drCNot["Reason"] = "(Invalid Contact email address)";
                dtCNotEmailed.Rows.Add(drCNot);
                _contact_full_name_one_not_sent = _firstName + ",";
            }

            // First names accumulate one per family, each with a trailing comma, such as
            // "Ann,Bob,", for the log entry.
            _contact_full_names += _contact_full_name_one;
            _contact_full_names_not_sent += _contact_full_name_one_not_sent;
        }

        // LOG ThIS  - Get username of whom sent from
        string _userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // The school-year label is the session year followed by the next year, Y-(Y+1); both the
        // log heading and the log call use it.
        int _schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        string _SchoolYear = _schoolSpecsYear.ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        // Get School info
        string SCHL_info = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string SCHL_nmbr = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Builds an HTML table that summarises the sender, reply-to address, subject, and the
        // first names sent and not sent; the building number is left-padded to three digits, so 7
        // becomes 007.
        string _links = "<table><tr><td><b>" + _SchoolYear + " " + SCHL_info + "(" + SCHL_nmbr.PadLeft(3,'0') + ") Parent-Teacher Conference Notification sent by user: </b>" + _userName + ". </td></tr><tr><td><b>From:  </b>" + _mailFrom + "</td></tr><tr><td><b>Reply To Address:  </b>" + _mailReplyTo + "</td></tr><tr><td><b>Subject:  </b>" + _mail_subject + "</td></tr><tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr><tr><td>" + _contact_full_names_not_sent + "</td></tr><tr><td><b>Listed names were emailed:  </b></td></tr><tr><td>" + _contact_full_names + "</td></tr></table>";

        SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)1, SCHL_nmbr, _SchoolYear, _links, (short)27, _userName);


        #region SHOW THE EMAIL STATUS...
        // Sorting through a DataView and ToTable produces new tables ordered by contact last name
        // for display.
        dtCEmailed = new DataView(dtCEmailed) { Sort = "ContactLastName ASC" }.ToTable();
        dtCNotEmailed = new DataView(dtCNotEmailed) { Sort = "ContactLastName ASC" }.ToTable();

        rpt_not_sent.DataSource = dtCNotEmailed;
        rpt_not_sent.DataBind();
        
        rpt_sent.DataSource = dtCEmailed;
        rpt_sent.DataBind();
        
        // The email panel sits in its own UpdatePanel, so it is refreshed explicitly before the
        // client function ShowEmailStatus runs.
        update_panel_email.Update();

        ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "ShowEmailStatus", "<script language='javascript'>ShowEmailStatus();</script>", false);
        #endregion
    }

    /// <summary>
    /// Only runs the client function ShowEmailStatus again, showing the status lists bound by the
    /// last send without sending anything.
    /// </summary>
    protected void btn_print_send_email_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "ShowEmailStatus", "<script language='javascript'>ShowEmailStatus();</script>", false);
    }

    /// <summary>
    /// Returns every contact-student-teacher row eligible for the notice, built from three UNIONed
    /// SELECTs over the current building. The first covers students still enrolled in a course
    /// marked for conference scheduling; the second and third cover students whose HomeRoom or
    /// HomeRoom2 teacher is set. Each branch keeps only teachers flagged IncludeInConferences and
    /// contact links with RecordType 1. UNION drops rows repeated across branches, such as a
    /// student whose course teacher is also the homeroom teacher. EmailList, Reason, StudentList
    /// and Comments are placeholder columns that btn_email_Click fills later.
    /// </summary>
    protected DataTable GetTeacherParentsAndStudents()
    {
        // Contacts and StuContactRef are fixed table names; the other tables take year-specific or
        // year-and-building-specific names from SqlTableDefinitions.
        string _students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string _grades_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string _courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string _parents_tablename = "Contacts";
        string _parent_child_tablename = "StuContactRef";
        string _teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string _teacher_buildings_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string _courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        DataTable dtSs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT DISTINCT CONCAT(c.FirstName, ' ', c.LastName, " +
            "' - ', s.FirstName, ' ', s.LastName) AS ContactStudentNameCombo , c.FamRefNum , s.StuRefNum , s.FirstName AS StudentFirstName " +
            ", s.LastName AS StudentLastName , c.FirstName AS ContactFirstName , c.LastName AS ContactLastName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
            ", CONCAT(s.FirstName, ' ', s.LastName, ' - ', s.Grade) AS StudentNameGrade , CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
            ", c.Email AS Email1, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8 " +
            ", c.Email8 AS EmailList, SPACE(40) AS Reason, '' AS StudentList, t.TeacherNumber, t.Teacher, '' AS Comments " +
            "FROM " + _courses_tablename + " gc " +
                "JOIN " + _grades_tablename + " gg ON gc.CourseNumber = gg.CourseNumber AND gc.SectionID = gg.SectionID " +
                "JOIN " + _courses_table + " crs ON crs.CourseNum = gc.CourseNumber AND crs.IsTeacherConferenceSchedule = 1 " +
                "JOIN " + _parent_child_tablename + " scr ON scr.StuRefNum = gg.StuRefNum AND scr.RecordType = 1 " +
                "JOIN " + _parents_tablename + " c ON scr.FamRefNum = c.FamRefNum " +
                "JOIN " + _students_tablename + " s ON s.StuRefNum = gg.StuRefNum " +
                "JOIN " + _teachers_tablename + " t ON t.TeacherNumber = gc.TeacherNumber " +
                "JOIN " + _teacher_buildings_tablename + " tb ON tb.TeacherNumber = t.TeacherNumber AND tb.IncludeInConferences = 1 " +
                "WHERE gg.IsStudentStillInClass = 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "UNION SELECT DISTINCT CONCAT(c.FirstName, ' ', c.LastName, ' - ', s.FirstName, ' ', s.LastName) " +
            " AS ContactStudentNameCombo " +
            ", c.FamRefNum, s.StuRefNum, s.FirstName AS StudentFirstName, s.LastName AS StudentLastName " +
            ", c.FirstName AS ContactFirstName, c.LastName AS ContactLastName " +
            ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
            ", CONCAT(s.FirstName, ' ', s.LastName, ' - ', s.Grade) AS StudentNameGrade " +
            ", CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
            ", c.Email AS Email1, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8 " +
            ", c.Email8 AS EmailList, SPACE(40) AS Reason, '' AS StudentList, t.TeacherNumber, t.Teacher, '' AS Comments " +
            "FROM " + _students_tablename + " s " +
                "JOIN " + _parent_child_tablename + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 " +
                "JOIN " + _parents_tablename + " c ON scr.FamRefNum = c.FamRefNum " +
                "JOIN " + _teachers_tablename + " t ON t.TeacherNumber = s.HomeRoom " +
                "JOIN " + _teacher_buildings_tablename + " tb ON tb.TeacherNumber = t.TeacherNumber AND tb.IncludeInConferences = 1 " +
                "WHERE s.IsMember = 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.HomeRoom > 0 " +
            "UNION SELECT DISTINCT CONCAT(c.FirstName, ' ', c.LastName, ' - ', s.FirstName, ' ', s.LastName) AS ContactStudentNameCombo " +
            ", c.FamRefNum, s.StuRefNum, s.FirstName AS StudentFirstName, s.LastName AS StudentLastName " +
            ", c.FirstName AS ContactFirstName, c.LastName AS ContactLastName " +
            ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
            ", CONCAT(s.FirstName, ' ', s.LastName, ' - ', s.Grade) AS StudentNameGrade " +
            ", CONCAT(c.FirstName, ' ', c.LastName) AS ContactName " +
            ", c.Email AS Email1, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8 " +
            ", c.Email8 AS EmailList, SPACE(40) AS Reason, '' AS StudentList, t.TeacherNumber, t.Teacher, '' AS Comments " +
            "FROM " + _students_tablename + " s " +
                "JOIN " + _parent_child_tablename + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 " +
                "JOIN " + _parents_tablename + " c ON scr.FamRefNum = c.FamRefNum " +
                "JOIN " + _teachers_tablename + " t ON t.TeacherNumber = s.HomeRoom2 " +
                "JOIN " + _teacher_buildings_tablename + " tb ON tb.TeacherNumber = t.TeacherNumber AND tb.IncludeInConferences = 1 " +
                "WHERE s.IsMember = 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.HomeRoom2 > 0 " +
            "ORDER BY TeacherNumber, ContactLastName, StudentLastName, StudentFirstName;");

        return dtSs;
    }

    /// <summary>
    /// Requires a course term date that is a school day for the current building and session year;
    /// an empty picker fails with its own alert. The date is matched as text against DayDateString
    /// in month/day/year form without zero padding, so March 7 must appear as 3/7 followed by the
    /// year.
    /// </summary>
    protected bool ValidateCourseTermDate(RadDatePicker rad_course_term_date)
    {
        bool _course_term_date_valid = true;

        if (rad_course_term_date.IsEmpty == false && rad_course_term_date.SelectedDate != null)
        {
            DateTime dtDateTimeToCheck = Convert.ToDateTime(rad_course_term_date.SelectedDate);
            // currentSQLYear must be in the session; calling ToString on an absent entry throws.
            string _school_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

            if (PrireTia.Common.LoadDaysByBuilding(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number), _school_year).Select("DayDateString = '" + dtDateTimeToCheck.Month.ToString() + "/" + dtDateTimeToCheck.Day.ToString() + "/" + dtDateTimeToCheck.Year.ToString() + "'").Length == 0)
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "ValidationDateScript", "<script language='javascript'>alert('Course Term Date must be a school day.'); </script>", false);
                rad_course_term_date.Focus();
                _course_term_date_valid = false;
            }
            else
            {
                _course_term_date_valid = true;
            }
        }
        else
        {
            // display error message.
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "ValidationDateScript", "<script language='javascript'>alert('Please select a valid Course Term Date.'); </script>", false);
            rad_course_term_date.Focus();
            _course_term_date_valid = false;
        }

        return _course_term_date_valid;
    }

    /// <summary>
    /// Fills the teacher repeater with every named teacher assigned to this building. For each it
    /// shows the conference flag, whether the teacher has any course section (HasCourse), and
    /// whether any student here has the teacher as first or second homeroom teacher. DISTINCT
    /// collapses the repeated rows that the LEFT JOIN to course sections produces for teachers with
    /// several sections.
    /// </summary>
    protected void LoadTeachers()
    {
        string _teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string _teacher_buildings_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string _course_sections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string _students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        int _building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT DISTINCT t.TeacherNumber, t.Teacher, tb.IncludeInConferences, (CASE WHEN cs.CourseNum IS NOT NULL THEN 'Yes' ELSE 'No' END) AS HasCourse, " +
                                                                   "(CASE WHEN (SELECT COUNT(*) FROM " + _students_tablename + " WHERE HomeRoom = t.TeacherNumber AND DbBuildingNumber = " + _building_number + ") > 0 THEN 'Yes' ELSE 'No' END) AS IsAdvisor, " +
                                                                   "(CASE WHEN (SELECT COUNT(*) FROM " + _students_tablename + " WHERE HomeRoom2 = t.teachernumber AND DbBuildingNumber = " + _building_number + ") > 0 THEN 'Yes' ELSE 'No' END) AS IsAdvisor2 " +
                                                                   "FROM " + _teachers_tablename + " t JOIN " + _teacher_buildings_tablename + " tb ON t.TeacherNumber = tb.TeacherNumber " +
                                                                   "LEFT JOIN " + _course_sections_tablename + " cs ON t.TeacherNumber = cs.Teacher " +
                                                                   "WHERE t.Teacher IS NOT NULL AND t.Teacher <> '' " +
                                                                   "AND tb.BuildingNumber = " + _building_number + " " +
                                                                   "ORDER BY t.TeacherNumber ASC;");
        rpt_teachers.DataSource = dt;
        rpt_teachers.DataBind();
    }

    /// <summary>
    /// Sets each row's checkbox from the bound lbl_conferences label; Convert.ToBoolean on a string
    /// accepts only True or False, ignoring case, and throws on any other text.
    /// </summary>
    protected void rpt_teachers_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            CheckBox cb_conferences = (CheckBox)e.Item.FindControl("cb_conferences");
            bool _conferences = Convert.ToBoolean(((Label)e.Item.FindControl("lbl_conferences")).Text);

            if (_conferences == true)
            {
                cb_conferences.Checked = true;
            }
            else
            {
                cb_conferences.Checked = false;
            }
        }
    }

    /// <summary>
    /// Saves one teacher's inclusion flag as soon as the checkbox changes, reading the teacher
    /// number from the label in the same repeater item through NamingContainer.
    /// </summary>
    protected void cb_conferences_CheckedChanged(object sender, EventArgs e)
    {
        string _teacher_buildings_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        CheckBox cb_conferences = (CheckBox)sender;
        int _teacher_number = Convert.ToInt32(((Label)cb_conferences.NamingContainer.FindControl("lbl_teacher_number")).Text);
        string _query = "";

        if (cb_conferences.Checked == true)
        {
            _query = "UPDATE " + _teacher_buildings_tablename + " SET IncludeInConferences = 1 WHERE TeacherNumber = " + _teacher_number + ";";
        }
        else
        {
            _query = "UPDATE " + _teacher_buildings_tablename + " SET IncludeInConferences = 0 WHERE TeacherNumber = " + _teacher_number + ";";
        }

        TelmeLio.DataAccess.RunNonQueryTransaction(_query);

        // Rebinding reads the flags back from the database, so the repeater shows what was saved.
        LoadTeachers();
    }


    /// <summary>
    /// Runs after each FormView bind: wires the client handlers using the generated ClientIDs,
    /// fills the conference-name dropdown, and adds a delete confirmation. An empty-data row skips
    /// all of this because the template controls are not there.
    /// </summary>
    protected void fv_main_DataBound(object sender, EventArgs e)
    {
        FormViewRow row = fv_main.Row;

        if (row.RowType != DataControlRowType.EmptyDataRow)
        {
            // Computer these prior to assigning Javascript function calls.
            string _conference_name_txt_id = ((TextBox)row.FindControl("txt_conference_name")).ClientID;
            TextBox txt_appointment_length = (TextBox)row.FindControl("txt_appointment_length");
            string _txt_appointment_length_id = txt_appointment_length.ClientID;
            // ValidateAppointmentLength is a client function called with the box's ClientID so it
            // can find the element in the browser.
            txt_appointment_length.Attributes.Add("onblur", "return ValidateAppointmentLength('" + _txt_appointment_length_id + "');");

            DropDownList ddl_conference_name = (DropDownList)row.FindControl("ddl_conference_name");
            string ddl_conference_name_id = ddl_conference_name.ClientID;
            // ConferenceNameChange receives both ids so the dropdown choice can act on the name
            // text box in the browser; the server handler for this dropdown is empty.
            ddl_conference_name.Attributes.Add("onchange", "return ConferenceNameChange('" + ddl_conference_name_id + "', '" + _conference_name_txt_id + "');");

            // Retrieve the conferences that take place after today.
            DateTime _now = DateTime.Now.Date;
            // Formatted as year/month/day without padding, so day 7 of month 3 in year Y gives
            // "Y/3/7". MySQL converts this string for the comparison, and only names with a
            // conference later than today are offered.
            string _past_30_days = _now.Year.ToString() + "/" + _now.Month.ToString() + "/" + _now.Day.ToString();
            string _conference_parent_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ConferencesParent");
            string _conference_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");

            DataTable dtCPs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT DISTINCT cp.ConferenceParentID " +
                       ", cp.ConferenceParentName " +
                       "FROM " + _conference_parent_tablename + " cp JOIN " + _conference_tablename + " c " +
                       "ON cp.ConferenceParentID = c.ConferenceParentID WHERE c.ConferenceDate > '" + _past_30_days + "';");
                     

            ddl_conference_name.DataValueField = "ConferenceParentID";
            ddl_conference_name.DataTextField = "ConferenceParentName";
            ddl_conference_name.DataSource = dtCPs;
            ddl_conference_name.DataBind();

            // Prepend a record so that user knows that any name not in this list will create a new Parent-Conference
            ddl_conference_name.Items.Insert(0, new ListItem("<New Conference Name>", "0"));


            // Because we cannot set a UI.FindControl inside the ASPX (as an OnClientClick event), we must find it
            // in the codebehind. Then run thru lines.
            Button delButton = (Button)row.FindControl("btn_delete");
            // The null check covers templates without a delete button; a false return from confirm
            // cancels the postback.
            if (delButton != null)
            {
                delButton.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }
        }
    }

    /// <summary>
    /// Refreshes the detail UpdatePanel on every mode change so the newly selected template reaches
    /// the browser.
    /// </summary>
    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        update_panel_conference_detail.Update();
    }

    /// <summary>
    /// Hides the Insert button in edit and insert modes; the ItemCommand branches that return to
    /// read-only show it again.
    /// </summary>
    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
        }
    }


    /// <summary>
    /// Dispatches the FormView's custom commands. UpdateEdit and UpdateInsert behave the same,
    /// because UpdateConferenceData chooses between insert and update from the hidden ids. A
    /// kSelectNothing result leaves the form in its current mode with the user's input. A
    /// successful save highlights the saved record after UpdateConferenceData has reloaded the
    /// list, since the reload alone would leave the first item selected; LoadConferenceData then
    /// refreshes the detail view.
    /// </summary>
    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        string _comm = e.CommandName;
        string _conference_id = "0";
        switch (_comm)
        {
            case "EditData":    // Edit Button
                fv_main.ChangeMode(FormViewMode.Edit);
                btn_insert.Visible = true;

                // Really just needed to disable the Delete button inside the FormView if appointments are booked.
                LoadConferenceData();
                break;

            case "DeleteData":
                // DeleteConferenceData reloads the list, which selects the first remaining record;
                // LoadConferenceData then shows that record, or hides the form when none remain.
                DeleteConferenceData();
                LoadConferenceData();
                break;

            case "UpdateEdit":  // Update Button for Edit Mode
                _conference_id = UpdateConferenceData();
                if (_conference_id == kSelectNothing) break;
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = true;
                HighlightRecordFromConferenceList(_conference_id);
                LoadConferenceData();
                break;

            case "CancelEdit":  // Cancel Button for Edit Mode
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = true;
                LoadConferenceData();
                break;

            case "UpdateInsert": // Update Button for Insert Mode
                _conference_id = UpdateConferenceData();
                if (_conference_id == kSelectNothing) break;
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = true;
                HighlightRecordFromConferenceList(_conference_id);
                LoadConferenceData();
                break;

            case "CancelInsert":    // Cancel Button for Insert Mode
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = true;
                // Leaving an insert restores the first record so the detail view has something to
                // show; with an empty list nothing is selected and LoadConferenceData hides the
                // form.
                if (lbox_conference_records.Items.Count > 0)
                {
                    HighlightRecordFromConferenceList(kSelectFirstRecord);
                }
                LoadConferenceData();
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Deletes the selected conference date together with all its appointment slots, and also
    /// deletes its conference name when this date is the name's only conference. The three
    /// statements go to RunNonQueryTransaction as one string. A list selection is required, because
    /// the id parsing below expects the value to contain an X.
    /// </summary>
    protected void DeleteConferenceData()
    {
        string _conference_parent_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ConferencesParent");
        string _conference_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string _conference_appointments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");

        // Get IDs
        string _ids = lbox_conference_records.SelectedValue;
        int _n_ids = _ids.Length;
        int _index_x = _ids.IndexOf('X');
        int _index_x_next = _index_x + 1;
        // Splits "parentXconference": for "12X34" the X sits at index 2, giving parent 12 and
        // conference 34.
        int _cp_id = Convert.ToInt32(_ids.Substring(0, _index_x));
        int _c_id = Convert.ToInt32(_ids.Substring(_index_x_next, _n_ids - _index_x_next));

        // Check if and how many records in Conferences belongs to current parent-conference-record
        DataTable dtCPC = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + _conference_tablename + " WHERE ConferenceParentID = " + _cp_id.ToString() + ";");

        // Check if only one conference to delete
        string _del_conference_parent_query = "";
        // The count includes the conference being deleted, so a count of 1 means the name would be
        // left with no dates.
        if (dtCPC.Rows.Count == 1)
        {
            // Only pre/append query to delete Conference-Parent record if one record associated to this parent.
            _del_conference_parent_query = "DELETE FROM " + _conference_parent_tablename + " WHERE ConferenceParentID = " + _cp_id.ToString() + ";";
        }
        string _del_conference_query = "DELETE FROM " + _conference_tablename + " WHERE ConferenceID = " + _c_id.ToString() + ";";
        string _del_conference_appointments_query = "DELETE FROM " + _conference_appointments_tablename + " WHERE ConferenceID = " + _c_id.ToString() + ";";
        TelmeLio.DataAccess.RunNonQueryTransaction(_del_conference_parent_query + _del_conference_query + _del_conference_appointments_query);
        // Reloading the list selects its first item, which the caller's LoadConferenceData then
        // displays.
        LoadConferenceList();
        update_panel_conference_detail.Update();
    }

    /// <summary>
    /// Saves the FormView's conference in either mode and returns the list value
    /// "parentXconference" of the saved record, or kSelectNothing after showing an alert. The
    /// checks run in this order: a first school day is defined, the date and times are valid, the
    /// course term date is valid, the dates are not before the first school day, no other
    /// conference uses the date, and the name is present and unique. When both hidden ids are 0 the
    /// record is inserted; otherwise it is updated. Either way, the appointment slots are generated
    /// anew for each teacher in the building.
    /// </summary>
    protected string UpdateConferenceData()
    {
        string _conference_parent_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ConferencesParent");
        string _conference_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string _conference_appointments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
        string _day_names_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        // Building 0 again, so the first school day comes from the same admin info table that
        // Page_Load reads the time zone from.
        string _admin_info_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        DataTable _dtFirstSchoolDay = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT d.DayDate " +
            "FROM " + _admin_info_tablename + " sa JOIN " + _day_names_tablename + " d ON d.DayNumber = sa.FirstSchoolDayNumber;");
        // Without a first-day row there is no lower bound for the dates, so the save stops before
        // reading any form values.
        if (_dtFirstSchoolDay.Rows.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "FirstLastDaysNotDefined", "<script language='javascript'>alert('Please log into the District and define the First and Last Day of School in Attendance->Calendar->Days.'); </script>", false);
            return kSelectNothing;
        }
        DateTime _dtFirstSchoolDayMinus1Day = Convert.ToDateTime(_dtFirstSchoolDay.Rows[0]["DayDate"]);


        // The user name passes through StringCleaner before it is placed in the SQL text as the
        // update user.
        string _userName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        FormViewRow row = fv_main.Row;
        RadDatePicker rad_conference_date = (RadDatePicker)row.FindControl("rad_conference_date");
        RadTimePicker rad_start_time = (RadTimePicker)row.FindControl("rad_start_time");
        RadTimePicker rad_end_time = (RadTimePicker)row.FindControl("rad_end_time");
        TextBox txt_appointment_length = (TextBox)row.FindControl("txt_appointment_length");
        RadDatePicker rad_course_term_date = (RadDatePicker)row.FindControl("rad_course_term_date");

        // Hidden text boxes in the template carry the record's ids; the insert branch below runs
        // when both are 0, and Convert.ToInt32 throws if either box is empty.
        int _conference_parent_id = Convert.ToInt32(((TextBox)row.FindControl("txt_conference_parent_id")).Text);
        int _conference_id = Convert.ToInt32(((TextBox)row.FindControl("txt_conference_id")).Text);
        DropDownList ddl_conference_name = (DropDownList)row.FindControl("ddl_conference_name");
        TextBox txt_conference_name = (TextBox)row.FindControl("txt_conference_name");
        int _ret_rec_id = 0;

        if (ValidateDateTime(rad_conference_date, rad_start_time, rad_end_time) == true)
        {
            DateTime? _conference_date = rad_conference_date.SelectedDate;
            
            // Combines the picker date with each time's hours, minutes and seconds into one
            // string, then parses it back with Convert.ToDateTime in the same server culture that
            // ToShortDateString used.
            DateTime _start_date_time = Convert.ToDateTime(_conference_date.Value.ToShortDateString() + " " + rad_start_time.SelectedTime.Value.Hours.ToString() + ":" + rad_start_time.SelectedTime.Value.Minutes.ToString() + ":" + rad_start_time.SelectedTime.Value.Seconds.ToString());
            
            DateTime _end_date_time = Convert.ToDateTime(_conference_date.Value.ToShortDateString() + " " + rad_end_time.SelectedTime.Value.Hours.ToString() + ":" + rad_end_time.SelectedTime.Value.Minutes.ToString() + ":" + rad_end_time.SelectedTime.Value.Seconds.ToString());
            
            // Convert Time to STS - Time-Coversion so that it is stored in STS-Time.
            _start_date_time = TimeZoneInfo.ConvertTime(Convert.ToDateTime(_start_date_time), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);
            _end_date_time = TimeZoneInfo.ConvertTime(Convert.ToDateTime(_end_date_time), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);

            // The date and both times become quoted MySQL literals here; the course term date may
            // instead become the unquoted NULL literal.
            string _conference_date_mysql = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(_conference_date.ToString()) + "'";
            string _start_date_time_mysql = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(_start_date_time.ToString()) + "'";
            string _end_date_time_mysql = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(_end_date_time.ToString()) + "'";

            // The appointment length is in minutes, as AddMinutes in the slot loops shows;
            // non-numeric text throws FormatException.
            int _appointment_length = Convert.ToInt32(txt_appointment_length.Text);

            // The course term date is checked only after the time checks pass, so its alert
            // appears only when the times are valid.
            if (ValidateCourseTermDate(rad_course_term_date) == false) return kSelectNothing;
            DateTime? _ctd = rad_course_term_date.SelectedDate;
            string _ctd_mysql = "";
            // An empty course term date is stored as NULL, and the conference date is checked
            // against the first school day instead; otherwise the term date itself is checked and
            // stored.
            if (_ctd.ToString() == "")
            {
                // Make sure conference date is not less than the official first day of school (not district indem).
                if (_conference_date < _dtFirstSchoolDayMinus1Day)
                {
                    ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "ConferenceDateFirstDayOfSchool", "<script language='javascript'>alert('Conference date is less than first day of school.'); </script>", false);
                    rad_conference_date.Focus();
                    return kSelectNothing;
                }

                _ctd_mysql = "NULL";
            }
            else
            {
                // Make sure course date is not less than the official first day of school (not district indem).
                if (_ctd < _dtFirstSchoolDayMinus1Day)
                {
                    ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "CourseDateFirstDayOfSchool", "<script language='javascript'>alert('Course term date is less than first day of school.'); </script>", false);
                    rad_course_term_date.Focus();
                    return kSelectNothing;
                }

                _ctd_mysql = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(_ctd.ToString()) + "'";
            }

            // Check if date is already used
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ConferenceID FROM " + _conference_tablename + " WHERE ConferenceDate = " + _conference_date_mysql + " AND ConferenceID <> " + _conference_id.ToString() + ";");
            // Excluding the record's own ConferenceID lets an edit keep its date; on insert the id
            // is 0, so an existing conference on the same date blocks the save.
            if (dt.Rows.Count == 0)
            // No clash with conference dates; go ahead and update the database with new values.
            {
                if (_conference_parent_id == 0 && _conference_id == 0)
                {
                    // New conference parent.  Get the conference parent id from the ddl.
                    // Create a new conference parent if the id selected is 0.

                    if (ddl_conference_name.SelectedValue == "0")
                    {
                        // A new name must be non-blank after trimming and must not equal an
                        // existing name; the comparison uses the StringCleaner output, so the
                        // stored text and the compared text agree.
                        string _conference_name = txt_conference_name.Text.Trim();
                        if (_conference_name.Trim() == "")
                        {
                            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "ConferenceNameBlank", "<script language='javascript'>alert('Conference name is required.'); </script>", false);
                            txt_conference_name.Focus();
                            return kSelectNothing;
                        }
                        _conference_name = GalmeNia.Common_thread_safe.StringCleaner(_conference_name);

                        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + _conference_parent_tablename + " WHERE ConferenceParentName = '" + _conference_name + "' ").Rows.Count == 0)
                        {
                            // RunInsertTranReturnIdentity returns the new parent id, which the
                            // conference insert below uses.
                            _conference_parent_id = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + _conference_parent_tablename + " (ConferenceParentName, UpdateUserName, UpdateDate) VALUES ('" + _conference_name + "', '" + _userName + "', NOW());");
                        }
                        else
                        {
                            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "DuplicateConferenceName", "<script language='javascript'>alert('Conference name is used already.'); </script>", false);
                            txt_conference_name.Focus();
                            return kSelectNothing;
                        }
                    }
                    else
                    {
                        // For insertion to Conference table.
                        _conference_parent_id = Convert.ToInt32(ddl_conference_name.SelectedValue);
                    }

                    // The insert's identity becomes _ret_rec_id; only a positive id goes on to
                    // slot generation and into the returned list value.
                    _ret_rec_id = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + _conference_tablename + " (ConferenceParentID, ConferenceDate, StartDateTime, EndDateTime, AppointmentLength, CourseTermDate, UpdateUserName, UpdateDate) VALUES (" + _conference_parent_id.ToString() + ", " + _conference_date_mysql + ", " + _start_date_time_mysql + ", " + _end_date_time_mysql + ", " + _appointment_length.ToString() + ", " + _ctd_mysql + ", '" + _userName + "', NOW());");

                    // Insert new appointment slots.
                    if (_ret_rec_id > 0)
                    {
                        DateTime _st = _start_date_time;
                        DateTime _et = _end_date_time;
                        DateTime _d = _start_date_time;
                        string _teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                        string _teacher_buildings_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
                        int _building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

                        // Slots are created for every teacher linked to this building, whether or
                        // not IncludeInConferences is set.
                        DataTable dtTeachers = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber FROM " + _teachers_tablename + " t JOIN " + _teacher_buildings_tablename + " tb ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + _building_number + ";");

                        for (int i = 0; i < dtTeachers.Rows.Count; i++)
                        {
                            string _appointment_str = "";
                            int _teacher_number = Convert.ToInt32(dtTeachers.Rows[i]["TeacherNumber"]);
                            // Steps from the start time by the appointment length while the slot
                            // start is before the end time, so the last slot may run past the end.
                            // For example, 15:00 to 16:00 with 25 minutes gives slots at 15:00,
                            // 15:25 and 15:50, the last ending at 16:15. Each slot row starts with
                            // room 0, no family or student, and IsParentAttend 0.
                            for (DateTime dt_start = _st; dt_start < _et;)
                            {
                                _d = dt_start.AddMinutes(Convert.ToInt32(_appointment_length));
                                _appointment_str = _appointment_str + "INSERT INTO " + _conference_appointments_tablename + " (ConferenceID, TeacherNumber, AppointmentStart, AppointmentEnd, RoomNumber, FamRefNum, StuRefNum, IsParentAttend, Comments, UpdateUserName, UpdateDate) VALUES (" + _ret_rec_id.ToString() + ", " + _teacher_number.ToString() + ", '" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(dt_start.ToString()) + "', '" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(_d.ToString()) + "', 0, NULL, NULL, 0, NULL, '" + _userName + "', NOW());";
                                dt_start = dt_start.AddMinutes(Convert.ToInt32(_appointment_length));
                            }
                            // All of one teacher's slot inserts go to the database as a single
                            // multi-statement string, one round trip per teacher.
                            TelmeLio.DataAccess.RunSqlQuerywithDataTable(_appointment_str);
                        }
                        // The new conference id goes into the returned list value so the caller
                        // can highlight the new entry.
                        _conference_id = _ret_rec_id;
                    }
                }
                else
                {
                    // Selected a conference name (either to edit or add a new conference date)
                    //create or insert record into conference table and also the appointments table

                    // Get and check Conference name cleanliness
                    string _conference_name = txt_conference_name.Text.Trim();
                    // The update path repeats the name checks, but its uniqueness test excludes
                    // the record's own parent id, so keeping the current name is allowed.
                    if (_conference_name.Trim() == "")
                    {
                        ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "ConferenceNameBlank", "<script language='javascript'>alert('Conference name is required.'); </script>", false);
                        txt_conference_name.Focus();
                        return kSelectNothing;
                    }
                    _conference_name = GalmeNia.Common_thread_safe.StringCleaner(_conference_name);

                    DataTable dtTest = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + _conference_parent_tablename + " WHERE ConferenceParentName = '" + _conference_name + "' AND ConferenceParentID <> " + _conference_parent_id.ToString() + ";");
                    string _update_conference_parent_query = "";
                    if (dtTest.Rows.Count == 0)
                    {
                        _update_conference_parent_query = "UPDATE " + _conference_parent_tablename + " SET ConferenceParentName = '" + _conference_name + "' , UpdateUserName = '" + _userName + "' , UpdateDate = NOW() WHERE ConferenceParentID = " + _conference_parent_id.ToString() + ";";
                    }
                    else
                    {
                        ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "DuplicateConferenceName", "<script language='javascript'>alert('Conference name is used already.'); </script>", false);
                        txt_conference_name.Focus();
                        return kSelectNothing;
                    }

                    // NOTE:  PreAppend UPDATE parent-conferenece query to this conference-update query.
                    string _update_conference_query = "";
                    // The name lives on the parent row, so a rename shows on every date under that
                    // name.
                    _update_conference_query = "UPDATE " + _conference_tablename + " SET ConferenceParentID = " + _conference_parent_id.ToString() + " , ConferenceDate = " + _conference_date_mysql + " , StartDateTime = " + _start_date_time_mysql + " , EndDateTime = " + _end_date_time_mysql + " , AppointmentLength = " + _appointment_length.ToString() + " , CourseTermDate = " + _ctd_mysql + " , UpdateUserName = '" + _userName + "' , UpdateDate = NOW() WHERE ConferenceID = " + _conference_id.ToString() + ";";

                    // Deleting every slot for the conference before regenerating them keeps the
                    // slots in step with changed times or length. LoadConferenceData disables Edit
                    // in read-only view while any slot is booked, so this path is reached from the
                    // Edit button only when no slot is booked.
                    string _update_conference_appointments_query = "DELETE FROM " + _conference_appointments_tablename + " WHERE ConferenceID = " + _conference_id.ToString();
                    // The parent update, conference update and slot delete run in one call, in
                    // that order.
                    TelmeLio.DataAccess.RunNonQueryTransaction(_update_conference_parent_query + _update_conference_query + _update_conference_appointments_query);

                    DateTime _st = _start_date_time;
                    DateTime _et = _end_date_time;
                    DateTime _d = _start_date_time;

                    string _teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                    string _teacher_buildings_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
                    int _building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

                    // Same teacher query and slot loop as the insert path, now using the existing
                    // conference id.
                    DataTable dtTeachers = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber FROM " + _teachers_tablename + " t JOIN " + _teacher_buildings_tablename + " tb ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + _building_number + ";");

                    for (int i = 0; i < dtTeachers.Rows.Count; i++)
                    {
                        string _appointment_str = "";
                        int _teacher_number = Convert.ToInt32(dtTeachers.Rows[i]["TeacherNumber"]);
                        for (DateTime dt_start = _st; dt_start < _et;)
                        {
                            _d = dt_start.AddMinutes(Convert.ToInt32(_appointment_length));
                            _appointment_str = _appointment_str + "INSERT INTO " + _conference_appointments_tablename + " (ConferenceID, TeacherNumber, AppointmentStart, AppointmentEnd, RoomNumber, FamRefNum, StuRefNum, IsParentAttend, Comments, UpdateUserName, UpdateDate) VALUES (" + _conference_id.ToString() + ", " + _teacher_number.ToString() + ", '" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(dt_start.ToString()) + "', '" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(_d.ToString()) + "',0, NULL, NULL, 0, NULL, '" + _userName + "', NOW());";
                            dt_start = dt_start.AddMinutes(Convert.ToInt32(_appointment_length));
                        }
                        TelmeLio.DataAccess.RunSqlQuerywithDataTable(_appointment_str);
                    }
                    _ret_rec_id = 0;
                }

            }
            else
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "ValidationDateAlreadyUsedScript", "<script language='javascript'>alert('This date has already been defined as a conference date.'); </script>", false);
                rad_conference_date.Focus();
                return kSelectNothing;
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "ValidationDate", "<script language='javascript'>alert('Conference date is invalid.'); </script>", false);
            rad_conference_date.Focus();
            return kSelectNothing;
        }

        // Reloading the list resets the selection to the first item, so callers highlight the
        // returned record afterwards.
        LoadConferenceList();

        return _conference_parent_id.ToString() + "X" + _conference_id.ToString();
    }

    /// <summary>
    /// Fills the list box with one entry per conference date, with text "Name - MM/DD/YYYY" and
    /// value "parentXconference", newest date first, then selects the first entry. Callers rely on
    /// that reset: after a save or delete the first entry is shown unless they highlight another.
    /// </summary>
    protected void LoadConferenceList()
    {
        string _conferences_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string _conference_parent_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ConferencesParent");

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT DISTINCT CONCAT(c.ConferenceParentID, 'X', c.ConferenceID) AS IDs " +
                                                                    ", CONCAT(cp.ConferenceParentName, ' - ', DATE_FORMAT(c.ConferenceDate, '%m/%d/%Y')) AS ParentConferenceName " +
                                                                    "FROM " + _conference_parent_tablename + " cp JOIN " + _conferences_tablename + " c " +
                                                                    "ON cp.ConferenceParentID = c.ConferenceParentID ORDER BY DATE(c.ConferenceDate) DESC;");

        lbox_conference_records.DataTextField = "ParentConferenceName";
        lbox_conference_records.DataValueField = "IDs";
        lbox_conference_records.DataSource = dt;
        lbox_conference_records.DataBind();
        
        //Selecting one.
        if (dt.Rows.Count > 0)
        {
            lbox_conference_records.SelectedIndex = 0;
            if (lbox_conference_records.SelectedValue == "") lbox_conference_records.SelectedIndex = 0;
        }
        
        // The list sits in its own UpdatePanel, so a partial postback shows the change only after
        // this explicit Update.
        update_panel_conference_list.Update();
    }

    /// <summary>
    /// Ignores selection changes during insert so that a half-entered new conference is not
    /// replaced by the clicked record.
    /// </summary>
    protected void lbox_conference_records_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (fv_main.CurrentMode != FormViewMode.Insert)
        {
            LoadConferenceData();
        }
    }

    /// <summary>
    /// Shows the selected conference in the FormView and sets which buttons can be used; only the
    /// conference id after the X is read. In read-only mode, booked slots (those with both a family
    /// and a student) lock Edit and Delete, a past date locks Edit, and Send E-Mail appears only
    /// for today or later while the status is O. In the other modes the pickers are refilled from
    /// the hidden text boxes. With no selection, the form is hidden and Insert is shown.
    /// </summary>
    protected void LoadConferenceData()
    {
        string _conference_parent_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ConferencesParent");
        string _conference_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string _conference_appointments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");

        // Get IDs
        string _ids = lbox_conference_records.SelectedValue;

        if (_ids != "")
        {
            int _n_ids = _ids.Length;
            int _index_x = _ids.IndexOf('X');
            int _index_x_next = _index_x + 1;
            // For "12X34" this takes the text after index 2, giving conference 34.
            int _c_id = Convert.ToInt32(_ids.Substring(_index_x_next, _n_ids - _index_x_next));

            // We need to get the current date to figure out if we can email.  
            // We can't email if the conference date has passed.
            DateTime _today = DateTime.Now.Date;
            // Today as month/day/year text, parsed later with Convert.ToDateTime so that whole
            // dates are compared.
            string _current_date = _today.Month.ToString() + "/" + _today.Day.ToString() + "/" + _today.Year.ToString();

            // Server time-zone name from the SystemTimeZoneDefault app setting; calling ToString
            // throws when the key is absent.
            string _s = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

            // Stored times are shifted from the server zone to the district zone inside MySQL,
            // giving full date-times for the hidden fields and 12-hour times such as 03:25 PM for
            // display.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT c.ConferenceID, c.ConferenceParentID, cp.ConferenceParentName
                                                                     , DATE_FORMAT(c.ConferenceDate, '%m/%d/%Y') AS ConferenceDate
                                                                     , DATE_FORMAT(CONVERT_TZ(c.StartDateTime, '" + _s + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%Y %T %p') AS StartDateTime , DATE_FORMAT(CONVERT_TZ(c.StartDateTime, '" + _s + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p') AS StartTime " +
                                                                     ", DATE_FORMAT(CONVERT_TZ(c.EndDateTime, '" + _s + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%Y %T %p') AS EndDateTime , DATE_FORMAT(CONVERT_TZ(c.EndDateTime, '" + _s + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p') AS EndTime " +
                                                                     ", c.AppointmentLength, DATE_FORMAT(c.CourseTermDate, '%m/%d/%Y') AS CourseTermDate " +
                                                                     "FROM " + _conference_tablename + " c JOIN " + _conference_parent_tablename + " cp ON c.ConferenceParentID = cp.ConferenceParentID WHERE c.ConferenceId = " + _c_id.ToString() + ";");

            string _chosen_date = "";
            if (dt.Rows.Count > 0)
            {
                _chosen_date = dt.Rows[0]["ConferenceDate"].ToString();
            }

            fv_main.DataSource = dt;
            fv_main.DataBind();

            // Get any appointments booked.  If any, disable the delete button
            DataTable dta = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AppointmentID FROM " + _conference_appointments_tablename + " WHERE ConferenceID = " + _c_id.ToString() + " AND FamRefNum > 0 AND StuRefNum > 0;");
            FormViewRow row = fv_main.Row;

            if (fv_main.CurrentMode == FormViewMode.ReadOnly)
            {
                Button btn_email = (Button)row.FindControl("btn_email");
                Button btn_edit = (Button)row.FindControl("btn_edit");
                Button btn_delete = (Button)row.FindControl("btn_delete");
                Label lbl_appointments_exist = (Label)row.FindControl("lbl_appointments_exist");
                // Any booked slot disables both Edit and Delete and shows the notice.
                if (dta.Rows.Count > 0)
                {
                    btn_edit.Enabled = false;
                    btn_delete.Enabled = false;
                    lbl_appointments_exist.Visible = true;
                }
                else
                {
                    btn_edit.Enabled = true;
                    btn_delete.Enabled = true;
                    lbl_appointments_exist.Visible = false;
                    // Without bookings, Edit is still disabled once the conference date is before
                    // today, while Delete stays enabled.
                    if (Convert.ToDateTime(_current_date) > Convert.ToDateTime(_chosen_date))
                    {
                        // Conference date is less than today.
                        btn_edit.Enabled = false;
                    }
                }

                // Visibility of Send E-Mail button.
                if (Convert.ToDateTime(_chosen_date) >= Convert.ToDateTime(_current_date))
                {
                    // Only the O status shows the button; C, L and any other value hide it.
                    switch (rbl_select.SelectedValue)
                    {
                        case "C":
                            btn_email.Visible = false;
                            break;

                        case "O":
                            btn_email.Visible = true;
                            break;

                        case "L":
                            btn_email.Visible = false;
                            break;

                        default:
                            btn_email.Visible = false;
                            break;
                    }
                }
                else
                {
                    btn_email.Visible = false;
                }
            }

            // If NOT Read-Only mode...
            if (fv_main.CurrentMode != FormViewMode.ReadOnly)
            {

                // Set some extra rad-date and rad-times again; sometimes the page loads and the timepicker
                // or datepicker does not show a value.
                RadDatePicker rad_conference_date = (RadDatePicker)row.FindControl("rad_conference_date");
                // Outside read-only mode the hidden bound text boxes restore the pickers; the date
                // picker is then disabled, so an edit keeps the original date while the times,
                // length and term date can change.
                DateTime _conference_date = Convert.ToDateTime(((TextBox)row.FindControl("txt_conference_date")).Text);
                rad_conference_date.SelectedDate = _conference_date.Date;
                rad_conference_date.Enabled = false;    // Disable date changing.

                RadTimePicker rad_start_time = (RadTimePicker)row.FindControl("rad_start_time");
                DateTime _start_date_time = Convert.ToDateTime(((TextBox)row.FindControl("txt_start_date_time")).Text);
                rad_start_time.SelectedTime = _start_date_time.TimeOfDay;

                RadTimePicker rad_end_time = (RadTimePicker)row.FindControl("rad_end_time");
                DateTime _end_date_time = Convert.ToDateTime(((TextBox)row.FindControl("txt_end_date_time")).Text);
                rad_end_time.SelectedTime = _end_date_time.TimeOfDay;

                RadDatePicker rad_course_term_date = (RadDatePicker)row.FindControl("rad_course_term_date");
                TextBox txt_course_term_date = (TextBox)row.FindControl("txt_course_term_date");
                // An empty hidden term date leaves the term picker blank.
                if (txt_course_term_date.Text != "")
                {
                    DateTime _course_term_date = Convert.ToDateTime(txt_course_term_date.Text);
                    rad_course_term_date.SelectedDate = _course_term_date.Date;
                }
            }
        }
        else
        {
            // With no selection, the FormView is hidden and only the Insert button remains.
            btn_insert.Visible = true;
            fv_main.Visible = false;
        }
        
        update_panel_conference_detail.Update();
    }

    /// <summary>
    /// Opens the insert template and clears the list selection; fv_main is made visible first
    /// because LoadConferenceData hides it when the list is empty.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        fv_main.Visible = true;
        fv_main.ChangeMode(FormViewMode.Insert);

        btn_insert.Visible = false;

        HighlightRecordFromConferenceList(kSelectNothing);
        update_panel_conference_detail.Update();
    }

    /// <summary>
    /// Selects a list entry. kSelectNothing clears the selection, kSelectFirstRecord picks the
    /// first entry when there is one, and any other value is looked up among the items. The lookup
    /// runs before SelectedValue is assigned because ListControl throws ArgumentOutOfRangeException
    /// for a value that is not in its items; an unknown id leaves the current selection as it was.
    /// </summary>
    protected void HighlightRecordFromConferenceList(string recordID)
    {
        if (recordID == kSelectNothing)
        {
            lbox_conference_records.SelectedIndex = -1;
        }
        else
        {
            if (recordID == kSelectFirstRecord)
            {
                if (lbox_conference_records.Items.Count > 0)
                {
                    lbox_conference_records.SelectedIndex = 0;
                }
                else
                {
                    lbox_conference_records.SelectedIndex = -1;
                }
            }
            else
            {
                for (short i = 0; i < lbox_conference_records.Items.Count; i++)
                {
                    if (lbox_conference_records.Items[i].Value == recordID)
                    {
                        lbox_conference_records.SelectedValue = recordID;
                        break;
                    }
                }
            }
        }

        update_panel_conference_detail.Update();
    }

    /// <summary>
    /// ConferenceNameChange in the browser handles this dropdown's change, as wired in
    /// fv_main_DataBound; this handler does nothing on the server.
    /// </summary>
    protected void ddl_conference_name_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Just a stub to please .Net.
    }
}
