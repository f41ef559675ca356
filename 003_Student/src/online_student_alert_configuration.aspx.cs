/*
 * Lets a signed-in student view and save their own email and SMS alert settings: a lunch-balance
 * threshold, attendance flags, missing and late score flags, and a grade-percentage threshold for
 * each scheduled class. On the first request, Page_Load copies the student reference and building
 * number from the session table into ViewState, then checks the school's mail settings, which
 * enables or disables every editing area. Each loader queries its settings table only when mail is
 * configured; otherwise it returns an empty table, so the controls show unchecked or empty values.
 * Each save handler reloads the current row to choose between UPDATE and INSERT, then redisplays
 * what was stored.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIX_Common_Collegium;
using TelmeLio;
using PrireTia;
using GalmeNia;
using BririVio;
using ObveRel;
using ObveRelSql;
using MySql.Data.MySqlClient;
using System.Data;
using System.Globalization;

public class online_student_alert_configuration : System.Web.UI.Page
{
    #region Declare controls

    protected progress ucProgress;
    protected UpdatePanel update_panel_main;
    /// <summary>
    /// Set in the browser by GetCellData with the row and column of the percentage box last clicked
    /// or typed in, and read by lb_fill_percentage_column_OnClick.
    /// </summary>
    protected HiddenField hdn_current_row_index;
    protected HiddenField hdn_current_column_index;
    protected PlaceHolder ph_message;
    protected Label lbl_message;
    protected UpdatePanel update_panel_lunch_balance;
    protected Label lbl_lunch_balance;
    protected Panel pnl_lunch_balance;
    protected Label lbl_alert_lunch_balance;
    protected TextBox txt_alert_lunch_balance;
    protected AjaxControlToolkit.FilteredTextBoxExtender ftbe;
    protected Button btn_save_lunch_balance;
    protected UpdatePanel update_panel_attendance;
    protected Label lbl_att_alerts;
    protected Panel pnl_attendance;
    protected CheckBox cb_absentExc;
    protected CheckBox cb_absentUnex;
    protected CheckBox cb_tardyExc;
    protected CheckBox cb_tardyUnex;
    protected Button btn_save_attendance;
    protected UpdatePanel update_panel_missing_scores;
    protected Label lbl_missing_scores_alert;
    protected Panel pnl_missing_scores;
    protected CheckBox cb_missing_scores;
    protected CheckBox cb_missing_scores_SMS;
    protected CheckBox cb_late_scores;
    protected CheckBox cb_late_scores_SMS;
    protected Button btn_save_missing_scores;
    protected UpdatePanel update_panel_grades;
    protected Label lbl_title1;
    protected Label lbl_instructions;
    protected Panel pnl_grades;
    protected LinkButton lb_fill_percentage_column;
    protected GridView gv_grades;
    protected Button btn_save_grades;

    #endregion

    #region Declare properties

    /// <summary>
    /// Held in ViewState because Page_Load sets it only on the first request, and every postback
    /// handler builds its SQL from it. Returns an empty string until it is set, and is concatenated
    /// into the queries as a bare numeric literal.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string tmpObj = (string)(ViewState["pStuRefNum"]);
            if ((tmpObj != null))
                return tmpObj;
            else
                return string.Empty;
        }
        set { ViewState["pStuRefNum"] = value; }
    }

    /// <summary>
    /// Keeps the session's student row in ViewState; the getter returns null when nothing has been
    /// stored.
    /// </summary>
    public DataTable p_studentDt
    {
        get
        {
            DataTable tmpObj = (DataTable)(ViewState["OnlineStudentDT"]);
            if (tmpObj != null)
            {
                return tmpObj;
            }
            else
                return null;
        }
        set { ViewState["OnlineStudentDT"] = value; }
    }

    /// <summary>
    /// Read by every Load method on both the first request and postbacks, so it must be set before
    /// any of them runs. A missing value reads as false, which makes the loaders return empty
    /// tables.
    /// </summary>
    public bool gIsEmailServerConfigured
    {
        get
        {
            if (ViewState["gIsEmailServerConfigured"] == null)
                return false;
            return (bool)(ViewState["gIsEmailServerConfigured"]);
        }
        set { ViewState["gIsEmailServerConfigured"] = value; }

    }

    /// <summary>
    /// Selects the per-building tables through SqlTableDefinitions; it reads as 0 until Page_Load
    /// copies DbBuildingNumber.
    /// </summary>
    public int pBuildingNumber
    {
        get
        {
            if (ViewState["pBuildingNumber"] == null)
                return 0;
            else
                return (int)(ViewState["pBuildingNumber"]);
        }
        set
        {
            ViewState["pBuildingNumber"] = value;
        }
    }
    #endregion

    /// <summary>
    /// ASP.NET allows MasterPageFile to be changed only during PreInit, so the choice between the
    /// mobile and desktop layouts is made here.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            this.Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_student.master";
        }
    }

    /// <summary>
    /// All loading happens only on the first request; later postbacks rely on ViewState and on the
    /// save handlers, which reload their own sections.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The session table is expected to hold the current student in its first row; a null
            // table means the session has expired.
            p_studentDt = (DataTable)(Student.GetSessionObj("OnlineStudentDT"));
            if (p_studentDt != null)
            {
                pStuRefNum = p_studentDt.Rows[0]["StuRefNum"].ToString();
                pBuildingNumber = Convert.ToInt32(p_studentDt.Rows[0]["DbBuildingNumber"]);
                // The mail check must run first because the four loaders that follow all depend on
                // gIsEmailServerConfigured.
                gIsEmailServerConfigured = IsEmailServerConfigured();
                LoadLunchBalanceAlerts();
                AttendanceAlerts();
                MissingScoresAlerts();
                LoadGradeAlerts();
                // Runs last so that school permissions can hide panels that the mail check may
                // have just made visible.
                CheckPermissions();

            }
            else
            {
                // The one-argument Redirect ends the response, so the UpdatePanel calls below do
                // not run on this path.
                System.Web.HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }
            update_panel_main.Update();
            update_panel_attendance.Update();
            update_panel_grades.Update();
            update_panel_lunch_balance.Update();
            update_panel_missing_scores.Update();

            // The lunch-balance section is always hidden on the first load, whatever the mail
            // check set inside it.
            update_panel_lunch_balance.Visible = false;
        }
    }

    /// <summary>
    /// Check permissions whether to show/hide features tailored by a particular school.
    /// </summary>
    private void CheckPermissions()
    {
        // Reads the two school-wide switches from the building's admin table. Each section is
        // hidden only when a row exists and its flag is false, so a table with no row leaves both
        // sections visible.
        string tablename_school = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", pBuildingNumber);
        string sql = "SELECT IsAllowStudentAttendanceEmails , IsAllowStudentScoreEmails FROM " + tablename_school + ";";
        DataTable settings_dt = DataAccess.RunSqlQuerywithDataTable(sql);
        if (settings_dt.Rows.Count > 0 && Convert.ToBoolean(settings_dt.Rows[0]["IsAllowStudentAttendanceEmails"]) == false)
        {
            pnl_attendance.Visible = false;
            lbl_att_alerts.Visible = false;
            btn_save_attendance.Visible = false;
        }

        if (settings_dt.Rows.Count > 0 && Convert.ToBoolean(settings_dt.Rows[0]["IsAllowStudentScoreEmails"]) == false)
        {
            pnl_missing_scores.Visible = false;
            lbl_missing_scores_alert.Visible = false;
            btn_save_missing_scores.Visible = false;
        }
    }


    /// <summary>
    /// Used to display alerts based on defined criteria by the user.
    /// </summary>
    protected void AttendanceAlerts()
    {
        // Fills the four attendance checkboxes from the student's stored row. Any column stored as
        // NULL is already turned into 0 by the query.
        DataTable logAttendance_dt = null;

        logAttendance_dt = LoadAttendanceAlerts();

        // An empty table means either that no row has been saved yet or that mail is not
        // configured; in both cases every box is cleared.
        if (logAttendance_dt.Rows.Count > 0)
        {
            cb_absentExc.Checked = Convert.ToBoolean(logAttendance_dt.Rows[0]["IsAbsentExcCheck"]);
            cb_absentUnex.Checked = Convert.ToBoolean(logAttendance_dt.Rows[0]["IsAbsentUnexCheck"]);
            cb_tardyExc.Checked = Convert.ToBoolean(logAttendance_dt.Rows[0]["IsTardyExcCheck"]);
            cb_tardyUnex.Checked = Convert.ToBoolean(logAttendance_dt.Rows[0]["IsTardyUnexCheck"]);
        }
        else
        {
            cb_absentExc.Checked = false;
            cb_absentUnex.Checked = false;
            cb_tardyExc.Checked = false;
            cb_tardyUnex.Checked = false;
        }
        update_panel_attendance.Update();
    }

    /// <summary>
    /// Fills the missing-score and late-score checkboxes like AttendanceAlerts, then decides
    /// whether the two SMS boxes are shown at all.
    /// </summary>
    protected void MissingScoresAlerts()
    {
        DataTable scoreAlerts_dt = null;

        scoreAlerts_dt = LoadMissingScoresAlerts();

        if (scoreAlerts_dt.Rows.Count > 0)
        {
            cb_missing_scores.Checked = Convert.ToBoolean(scoreAlerts_dt.Rows[0]["IsMissingScoresCheck"]);
            cb_missing_scores_SMS.Checked = Convert.ToBoolean(scoreAlerts_dt.Rows[0]["IsSMSMissingScoresCheck"]);
            cb_late_scores.Checked = Convert.ToBoolean(scoreAlerts_dt.Rows[0]["IsLateScoresCheck"]);
            cb_late_scores_SMS.Checked = Convert.ToBoolean(scoreAlerts_dt.Rows[0]["IsSMSLateScoresCheck"]);
        }
        else
        {
            cb_missing_scores.Checked = false;
            cb_missing_scores_SMS.Checked = false;
            cb_late_scores.Checked = false;
            cb_late_scores_SMS.Checked = false;
        }

        //Checking SMS service 
        PhoneSMSSettings smsSettings = PhoneSMS.LoadSettings();
        // The SMS boxes appear only when the SMS service is enabled or set to SMS-only and the
        // student has at least one contact row with IsSMS = 1. If either condition fails, both
        // boxes are hidden.
        if (Convert.ToBoolean(smsSettings.IsEnabled) || Convert.ToBoolean(smsSettings.IsSMSOnly))
        {
            string contactRef_tablename = "StuContactRefOther";

            DataTable contact_sms_dt = new DataTable();
            contact_sms_dt = DataAccess.RunSqlQuerywithDataTable("SELECT IsSMS FROM " + contactRef_tablename + " WHERE StuRefNum= " + pStuRefNum
                                                                    + " AND IsSMS = 1 ");
            if (contact_sms_dt.Rows.Count > 0)
            {
                cb_missing_scores_SMS.Visible = true;
                cb_late_scores_SMS.Visible = true;
            }
            else
            {
                cb_missing_scores_SMS.Visible = false;
                cb_late_scores_SMS.Visible = false;
            }
        }
        else
        {
            cb_missing_scores_SMS.Visible = false;
            cb_late_scores_SMS.Visible = false;
        }


        update_panel_missing_scores.Update();
    }

    /// <summary>
    /// Decides whether alerts can be edited at all and switches the page controls to match; it also
    /// stores the result in gIsEmailServerConfigured and returns it.
    /// </summary>
    protected bool IsEmailServerConfigured()
    {
        string tablename_adminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", pBuildingNumber);
        gIsEmailServerConfigured = false;

        // Everything starts disabled and the message placeholder starts visible; only the fully
        // configured path below re-enables them, so every early exit leaves the page locked.
        ph_message.Visible = true;
        pnl_lunch_balance.Enabled = false;
        btn_save_lunch_balance.Enabled = false;
        pnl_missing_scores.Enabled = false;
        btn_save_missing_scores.Enabled = false;
        pnl_attendance.Enabled = false;
        btn_save_attendance.Enabled = false;
        pnl_grades.Enabled = false;
        lb_fill_percentage_column.Visible = false;
        btn_save_grades.Enabled = false;

        string sql = "SELECT SMTPServer , IsSMTP_authentication , IsSMTP_SSL , SMTP_AuthUsername , SMTP_AuthPassword , AlertCheckDateGrade , AlertCheckDateAttendance , AlertReplyToEmailAddress , IsScheduleCheck FROM " + tablename_adminInfo + ";";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        if (dt.Rows.Count > 0)
        {
            bool IsSMTP_authentication = Convert.ToBoolean(dt.Rows[0]["IsSMTP_authentication"]);
            string SMTP_server = dt.Rows[0]["SMTPServer"].ToString();
            string SMTP_AuthUsername = dt.Rows[0]["SMTP_AuthUsername"].ToString();
            string SMTP_AuthPassword = dt.Rows[0]["SMTP_AuthPassword"].ToString();
            string schoolReplyToEmailAddress = dt.Rows[0]["AlertReplyToEmailAddress"].ToString();

            // Whether schedules are enabled for the building decides whether the grade grid can be
            // shown.
            bool gIsScheduleSetForBuilding = Convert.ToBoolean(dt.Rows[0]["IsScheduleCheck"]);
            // default to true for year previous to 2016 for backwards compatibility.
            if (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) < 2016)
                gIsScheduleSetForBuilding = true;

            // Mail counts as configured only when all three tests pass: a server name is present,
            // a username and password are present if authentication is on, and the reply-to
            // address is valid. For example, with authentication on and an empty password, the
            // page stays locked.
            if (SMTP_server != "")
            {
                if (!IsSMTP_authentication || (IsSMTP_authentication && (SMTP_AuthUsername != "" && SMTP_AuthPassword != "")))
                {
                    if (Common_thread_safe.IsValidEmailAddress(schoolReplyToEmailAddress))
                    {
                        gIsEmailServerConfigured = true;

                        ph_message.Visible = false;
                        pnl_lunch_balance.Enabled = true;
                        btn_save_lunch_balance.Enabled = true;
                        pnl_missing_scores.Enabled = true;
                        btn_save_missing_scores.Enabled = true;
                        pnl_attendance.Enabled = true;
                        btn_save_attendance.Enabled = true;
                        pnl_grades.Enabled = true;
                        btn_save_grades.Enabled = true;
                        lb_fill_percentage_column.Visible = true;

                        // Even with mail configured, the grade grid and its save button are hidden
                        // and a red notice is shown when schedules are disabled for the building.
                        if (gIsScheduleSetForBuilding)
                        {
                            pnl_grades.Visible = true;

                            lbl_instructions.Text = "If your grade percentage is below the percentage you enter for a class, an Email Alert will be sent to you.";
                            lbl_instructions.CssClass = "data";
                            btn_save_grades.Visible = true;
                        }
                        else
                        {
                            pnl_grades.Visible = false;
                            lbl_instructions.Text = "Schedule information is currently disabled at this student's building.";
                            lbl_instructions.CssClass = "label_red";
                            btn_save_grades.Visible = false;
                        }

                    }
                }
            }
        }

        update_panel_main.Update();
        update_panel_lunch_balance.Update();
        update_panel_attendance.Update();
        update_panel_grades.Update();
        update_panel_missing_scores.Update();

        return gIsEmailServerConfigured;
    }

    /// <summary>
    /// Binds the grade-alert grid with one row per scheduled class section, showing any threshold
    /// the student has already saved.
    /// </summary>
    protected void LoadGradeAlerts()
    {

        string tablename_scheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", pBuildingNumber);
        string tablename_courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", pBuildingNumber);
        string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_terms = "Static_Terms";
        string tablename_alertConfiguration = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationGrading");

        string tablename_School = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", pBuildingNumber);
        string sql = "";

        sql = "SELECT IsScheduleCheck , ScheduleTermDisplay FROM " + tablename_School + ";";
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable(sql);
        // Defaults to 1, which adds no term filter, when the admin table has no row.
        int ScheduleTermDisplay = 1;
        if (dt1.Rows.Count > 0)
        {
            ScheduleTermDisplay = Convert.ToInt32(dt1.Rows[0]["ScheduleTermDisplay"]);
        }
        string gScheduleTermDisplaySql = "";
        // Turns the building's term display setting into an extra WHERE clause on cs.TermCode.
        // Unknown values, like case 1, add no filter.
        switch (ScheduleTermDisplay)
        {
            case 1: //full year
                gScheduleTermDisplaySql = "";
                break;
            case 2: //fall semester
                gScheduleTermDisplaySql = "AND cs.TermCode IN (2,4,5,11,12,13) ";
                break;
            case 3://spring semester
                gScheduleTermDisplaySql = "AND cs.TermCode IN (3,6,7,14,15,16) ";
                break;
            case 8://fall quarter
                gScheduleTermDisplaySql = "AND cs.TermCode IN (8,11,12) ";
                break;
            case 9://winter quarter
                gScheduleTermDisplaySql = "AND cs.TermCode IN (9,13,14) ";
                break;
            case 10://spring quarter
                gScheduleTermDisplaySql = "AND cs.TermCode IN (10,15,16) ";
                break;
            default:
                gScheduleTermDisplaySql = "";
                break;
        }

        DataTable grade_dt = new DataTable();
        // When mail is not configured, the grid is bound to an empty table and shows no rows.
        if (gIsEmailServerConfigured)
        {
            // The LEFT JOIN keeps classes that have no saved alert; for these, AutoSequenceID and
            // AlertPercentage come back as 0. The save handler uses an ID of 0 to choose INSERT.
            // Sections with no period, period 255, or term code 0 or NULL are left out.
            sql = "SELECT IFNULL(a.AutoSequenceID, 0) AS AutoSequenceID , cs.Period , cs.TermCode , x.termcodedesc , c.CourseName , t.Teacher , "
                + "cs.CourseNum , cs.SectionID , FORMAT(IFNULL(a.AlertPercentage, 0), 2) AS AlertPercentage , a.UpdateDate "
                + "FROM " + tablename_scheduleGrades + " sg "
                + "JOIN " + tablename_courses + " c ON sg.Courses = c.CourseNum "
                + "JOIN " + tablename_courseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                + "JOIN " + tablename_teachers + " t ON cs.Teacher = t.TeacherNumber "
                + "JOIN " + tablename_terms + " x ON cs.termcode = x.termcode "
                + "LEFT JOIN " + tablename_alertConfiguration + " a "
                + "ON a.CourseNumber = cs.CourseNum AND a.CourseSectionID = cs.SectionID AND a.StuRefNum = sg.StuRefNum "
                + "WHERE sg.StuRefNum = " + pStuRefNum + " AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " + gScheduleTermDisplaySql
                + "ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0'), cs.Period;";

            // FIND_IN_SET sorts rows by the position of their term code in the listed sequence and
            // then by period. For example, term 2 is at position 1 and sorts before term 1, which
            // is at position 16.
            grade_dt = DataAccess.RunSqlQuerywithDataTable(sql);
        }

        gv_grades.DataSource = grade_dt;
        gv_grades.DataBind();
        update_panel_grades.Update();
    }

    /// <summary>
    /// Amounts are stored in cents and shown in dollars. For example, a stored 1250 is displayed as
    /// "12.50". The text box is left untouched when no row exists.
    /// </summary>
    protected DataTable LoadLunchBalanceAlerts()
    {

        string tablename_lunchBalance = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationLunchBalance");
        string sql = "";

        DataTable logLunchBalance_dt = new DataTable();
        if (gIsEmailServerConfigured)
        {
            sql = "SELECT Amount FROM " + tablename_lunchBalance + " WHERE StuRefNum = " + pStuRefNum + ";";
            logLunchBalance_dt = DataAccess.RunSqlQuerywithDataTable(sql);

            if (logLunchBalance_dt.Rows.Count > 0)
            {
                txt_alert_lunch_balance.Text = String.Format("{0:f2}", (Convert.ToDouble(logLunchBalance_dt.Rows[0]["Amount"]) / 100.0));
            }
        }
        return logLunchBalance_dt;
    }


    /// <summary>
    /// The IFNULL wrappers guarantee that Convert.ToBoolean in AttendanceAlerts never receives
    /// DBNull. The method returns an empty table when mail is not configured.
    /// </summary>
    protected DataTable LoadAttendanceAlerts()
    {

        string tablename_AttendanceAlerts = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationAttendance");

        DataTable dt = new DataTable();
        string sql = "";

        if (gIsEmailServerConfigured)
        {
            sql = "SELECT IFNULL(IsAbsentExcCheck, 0) AS IsAbsentExcCheck , IFNULL(IsAbsentUnexCheck, 0) AS IsAbsentUnexCheck , "
                  + "IFNULL(IsTardyExcCheck, 0) AS IsTardyExcCheck , IFNULL(IsTardyUnexCheck, 0) AS IsTardyUnexCheck "
                  + "FROM " + tablename_AttendanceAlerts + " WHERE StuRefNum = " + pStuRefNum + ";";

            dt = DataAccess.RunSqlQuerywithDataTable(sql);
        }
        return dt;
    }

    /// <summary>
    /// Mirrors LoadAttendanceAlerts for the four score flags, with the same NULL-to-0 handling and
    /// the same empty result when mail is not configured.
    /// </summary>
    protected DataTable LoadMissingScoresAlerts()
    {

        string tablename_ScoreAlerts = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationMissingScores");

        DataTable dt = new DataTable();
        string sql = "";

        if (gIsEmailServerConfigured)
        {
            sql = "SELECT IFNULL(IsMissingScoresCheck, 0) AS IsMissingScoresCheck , IFNULL(IsSMSMissingScoresCheck, 0) AS IsSMSMissingScoresCheck , "
                  + "IFNULL(IsLateScoresCheck, 0) AS IsLateScoresCheck , IFNULL(IsSMSLateScoresCheck, 0) AS IsSMSLateScoresCheck "
                  + "FROM " + tablename_ScoreAlerts + " WHERE StuRefNum = " + pStuRefNum + ";";

            dt = DataAccess.RunSqlQuerywithDataTable(sql);
        }

        return dt;
    }


    /// <summary>
    /// The existing row, if any, decides between UPDATE and INSERT. The result is then reloaded so
    /// the checkboxes reflect what was stored.
    /// </summary>
    protected void btn_save_missing_scores_Click(object sender, EventArgs e)
    {
        string tablename_ScoreAlerts = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationMissingScores");
        DataTable dt = LoadMissingScoresAlerts();
        string sql = "";

        if (dt.Rows.Count > 0)
        {
            // bool.ToString() produces "True" or "False", which MySQL accepts as boolean literals.
            sql = "UPDATE " + tablename_ScoreAlerts + " SET IsMissingScoresCheck = " + (cb_missing_scores.Checked).ToString() + ", IsSMSMissingScoresCheck = " + (cb_missing_scores_SMS.Checked).ToString() +
                       ", IsLateScoresCheck =" + (cb_late_scores.Checked).ToString() + ", IsSMSLateScoresCheck=" + (cb_late_scores_SMS.Checked).ToString() + " WHERE StuRefNum = " + pStuRefNum + ";";
        }
        else
        {
            sql = "INSERT INTO " + tablename_ScoreAlerts + " (StuRefNum, IsMissingScoresCheck, IsSMSMissingScoresCheck, IsLateScoresCheck, IsSMSLAteScoresCheck, UpdateDate) " +
                        "VALUES (" + pStuRefNum + ", " + (cb_missing_scores.Checked).ToString() + ", " + (cb_missing_scores_SMS.Checked).ToString() + ", " + (cb_late_scores.Checked).ToString() + ", " + (cb_late_scores_SMS.Checked).ToString() + ", NOW());";
        }
        DataAccess.RunNonQueryTransaction(sql);

        MissingScoresAlerts();
    }

    /// <summary>
    /// An empty box deletes the stored threshold if one exists. A value is converted to whole cents
    /// and then updated or inserted. When the box is empty and no row exists, no SQL runs.
    /// </summary>
    protected void btn_save_lunch_balance_Click(object sender, EventArgs e)
    {
        string tablename_lunchBalance = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationLunchBalance");
        string enteredAmount = txt_alert_lunch_balance.Text;
        DataTable dt = LoadLunchBalanceAlerts();
        string sql = "";

        if (enteredAmount != "")
        {
            // For example, "12.50" becomes 1250. Convert.ToInt32 rounds half to even, so "12.345"
            // becomes 1234.
            int amountCents = Convert.ToInt32(Convert.ToDecimal(enteredAmount) * 100);
            if (dt.Rows.Count > 0)
            {
                sql = "UPDATE " + tablename_lunchBalance + " SET Amount = " + amountCents + ", UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + ";";
            }
            else
            {
                sql = "INSERT INTO " + tablename_lunchBalance + " (StuRefNum, Amount, UpdateDate) " +
                   "VALUES (" + pStuRefNum + ", " + amountCents + ", NOW());";
            }
        }
        else
        {
            if (dt.Rows.Count > 0)
            {
                sql = "DELETE FROM " + tablename_lunchBalance + " WHERE StuRefNum = " + pStuRefNum + ";";
            }
        }
        if (sql != "")
        {
            DataAccess.RunNonQueryTransaction(sql);
        }
        // Reloading rewrites the text box in the stored two-decimal format.
        LoadLunchBalanceAlerts();
    }

    /// <summary>
    /// Saves the four attendance flags with the same UPDATE-or-INSERT choice used for scores, then
    /// reloads them.
    /// </summary>
    protected void btn_save_attendance_Click(object sender, EventArgs e)
    {

        string tablename_AttendanceAlerts = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationAttendance");

        DataTable dt = LoadAttendanceAlerts();
        string sql = "";

        if (dt.Rows.Count > 0)
        {
            sql = "UPDATE " + tablename_AttendanceAlerts + " SET IsAbsentExcCheck = " + (cb_absentExc.Checked).ToString() + ", IsAbsentUnexCheck = " + (cb_absentUnex.Checked).ToString() + ", IsTardyExcCheck = "
                       + (cb_tardyExc.Checked).ToString() + ", IsTardyUnexCheck = " + (cb_tardyUnex.Checked).ToString() + " WHERE StuRefNum = " + pStuRefNum + ";";
        }
        else
        {
            sql = "INSERT INTO " + tablename_AttendanceAlerts + " (StuRefNum, IsAbsentExcCheck, IsAbsentUnexCheck, IsTardyExcCheck, IsTardyUnexCheck, UpdateDate) " +
                        "VALUES (" + pStuRefNum + ", " + (cb_absentExc.Checked).ToString() + ", " + (cb_absentUnex.Checked).ToString() + ", " + (cb_tardyExc.Checked).ToString() + ", " + (cb_tardyUnex.Checked).ToString() + ", NOW());";
        }
        DataAccess.RunNonQueryTransaction(sql);

        AttendanceAlerts();
    }



    /// <summary>
    /// Builds one batch from every grid row and runs it in a single call. Rows that already have a
    /// saved alert become UPDATEs; new ones become INSERTs.
    /// </summary>
    protected void btn_save_grades_Click(object sender, EventArgs e)
    {
        string tablename_alertConfiguration = SqlTableDefinitions.GetAYearTablename("StudentsAlertConfigurationGrading");

        string sqlUpdate = "";
        string sqlInsert = "";
        string sqlDelete = "";
        string sql;

        for (int rowIndex = 0; rowIndex < gv_grades.Rows.Count; rowIndex++)
        {
            // The hidden labels in each row carry the AutoSequenceID and the course and section
            // numbers returned by the LoadGradeAlerts query.
            int alertSeqID = Convert.ToInt32(((Label)gv_grades.Rows[rowIndex].FindControl("lbl_auto_sequence_id")).Text);
            string alertPercentage = ((TextBox)gv_grades.Rows[rowIndex].FindControl("txt_alert_percentage")).Text;
            // A blank entry, or one that does not parse with the invariant culture, is saved as 0.
            // A valid entry is rewritten in invariant form, so "85.50" stays "85.50" with a dot
            // decimal separator.
            if (alertPercentage == "")
            {
                alertPercentage = "0.0";
            }
            decimal parsedPercentage;
            if (decimal.TryParse(alertPercentage, NumberStyles.Number, CultureInfo.InvariantCulture, out parsedPercentage))
            {
                alertPercentage = parsedPercentage.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                alertPercentage = "0.0";
            }
            int courseNumber = Convert.ToInt32(((Label)gv_grades.Rows[rowIndex].FindControl("lbl_course_number")).Text);
            int csSectionId = Convert.ToInt32(((Label)gv_grades.Rows[rowIndex].FindControl("lbl_course_section_id")).Text);

            // An ID of 0 comes from the query's IFNULL and means the class has no stored row yet.
            if (alertSeqID > 0)
            {
                if (alertPercentage != "")
                {
                    sqlUpdate = sqlUpdate + "UPDATE " + tablename_alertConfiguration + " SET AlertPercentage = " + alertPercentage + ", UpdateDate = NOW() WHERE AutoSequenceId = " + alertSeqID + ";";
                }
                else
                {
                    sqlDelete = sqlDelete + "DELETE FROM " + tablename_alertConfiguration + " WHERE AutoSequenceId = " + alertSeqID + ";";
                }
            }
            else
            {
                if (alertPercentage != "")
                {
                    sqlInsert = sqlInsert + "INSERT INTO " + tablename_alertConfiguration + " (StuRefNum, CourseNumber, CourseSectionID, AlertPercentage, UpdateDate) " +
                            "VALUES (" + pStuRefNum + ", " + courseNumber + ", " + csSectionId + ", " + alertPercentage + ", NOW());";
                }
            }
        }
        // Inserts, then updates, then deletes are joined into one string and sent to
        // RunNonQueryTransaction; nothing runs when the grid has no rows.
        sql = sqlInsert + sqlUpdate + sqlDelete;
        if (sql != "")
        {
            DataAccess.RunNonQueryTransaction(sql);
        }
        // Rebinding picks up the new AutoSequenceIDs, so a second save updates these rows instead
        // of inserting them again.
        LoadGradeAlerts();
    }

    /// <summary>
    /// Copies the percentage from the row the user last touched into every row's box. Nothing is
    /// saved until the grades save button is pressed.
    /// </summary>
    protected void lb_fill_percentage_column_OnClick(object sender, EventArgs e)
    {
        string col_idx = hdn_current_column_index.Value;
        string row_idx = hdn_current_row_index.Value;

        // Both hidden indexes must be non-empty, which means the user has clicked or typed in a
        // percentage box on this page at least once.
        if (row_idx != "" && col_idx != "")
        {
            int current_row_idx = Convert.ToInt32(row_idx);
            TextBox tb = (TextBox)(gv_grades.Rows[current_row_idx].FindControl("txt_alert_percentage"));
            string percentage = tb.Text;

            for (int row_index = 0; row_index < gv_grades.Rows.Count; row_index++)
            {
                tb = (TextBox)gv_grades.Rows[row_index].FindControl("txt_alert_percentage");
                tb.Text = percentage;
            }
        }
        update_panel_grades.Update();
    }

    /// <summary>
    /// Wires each percentage box to the client scripts that record its position and check its
    /// value.
    /// </summary>
    protected void gv_grades_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            TextBox tabPercentage = (TextBox)e.Row.FindControl("txt_alert_percentage");
            string tabPercentageId = tabPercentage.ClientID.ToString();
            int rowIndex = e.Row.RowIndex;
            int columnIndex = 0;

            // The column index is always 0 because the grid has one editable column, and the row
            // index matches gv_grades.Rows, which the fill handler relies on.
            tabPercentage.Attributes.Add("onclick", "return GetCellData(" + rowIndex + ", " + columnIndex + ");");
            tabPercentage.Attributes.Add("onkeypress", "return GetCellData(" + rowIndex + ", " + columnIndex + ");");
            tabPercentage.Attributes.Add("onblur", "return ValidatePercentages('" + tabPercentageId + "');");
        }
    }
}
