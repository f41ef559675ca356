/*
 * Lets a signed-in parent set up email and text alerts for their students: attendance, missing and
 * late scores, per-class grade thresholds, and a family-wide lunch balance limit. On first load it
 * resolves the family reference and fills the student dropdown. It then checks whether the
 * district-level mail settings and the selected student's building-level mail settings are
 * complete, and loads each alert section from the database. The two mail checks store their
 * results in ViewState flags that the loaders read, so a check must run before the loaders that
 * depend on it. Each save button first reloads the existing rows to choose between UPDATE and
 * INSERT, then reloads its section; most queries read the student, building and grade packed into
 * the dropdown's dash-separated selected value.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web; 
using System.Web.Security;
using System.Web.UI; 
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BririVio;
using GalmeNia;
using AjaxControlToolkit;

public partial class online_parent_alert_configuration : System.Web.UI.Page
{

    /// <summary>
    /// Language code kept in ViewState so postbacks can still choose translated texts; it reads
    /// back as an empty string when nothing has been stored.
    /// </summary>
    public string parent_language
    {
        get
        {
            string value = Convert.ToString(ViewState["parent_language"]);
            if (value != null)
            {
                return value;
            }
            return string.Empty;
        }
        set { ViewState["parent_language"] = value; }
    }

    /// <summary>
    /// Family reference number of the signed-in parent, set once on the first load and kept in
    /// ViewState; every alert query and save filters on it.
    /// </summary>
    public string gFamRefNum
    {
        get
        {
            string value = Convert.ToString(ViewState["gFamRefNum"]);
            if (value != null)
            {
                return value;
            }
            return string.Empty;
        }
        set { ViewState["gFamRefNum"] = value; }
    }

    /// <summary>
    /// Student list bound to the dropdown, kept in ViewState across postbacks; it is null until
    /// LoadStudents has run.
    /// </summary>
    public DataTable studentsOfParent
    {
        get
        {
            DataTable value = (DataTable)ViewState["studentsOfParent"];
            if (value != null)
            {
                return value;
            }
            return null;
        }
        set { ViewState["studentsOfParent"] = value; }
    }

    /// <summary>
    /// Stored result of IsEmailServerConfiguredDistrict; an unset ViewState entry reads as false,
    /// which keeps the lunch balance section locked in LoadLunchBalanceAlerts.
    /// </summary>
    public bool gIsEmailServerConfiguredDistrict
    {
        get
        {
            if (ViewState["gIsEmailServerConfiguredDistrict"] == null) {
                return false;
            }
            return (bool)ViewState["gIsEmailServerConfiguredDistrict"];
        }
        set { ViewState["gIsEmailServerConfiguredDistrict"] = value; }
    }

    /// <summary>
    /// Stored result of IsEmailServerConfiguredBuilding for the selected student's building; while
    /// it is false, the attendance and missing score loaders return empty tables without querying.
    /// </summary>
    public bool gIsEmailServerConfiguredBuilding
    {
        get
        {
            if (ViewState["gIsEmailServerConfiguredBuilding"] == null)
            {
                return false;
            }
            return (bool)ViewState["gIsEmailServerConfiguredBuilding"];
        }
        set {
            ViewState["gIsEmailServerConfiguredBuilding"] = value; 
        }
    }

    /// <summary>
    /// Grade part of the selected dropdown value, refreshed on first load and on every student
    /// change, and compared with "98" to decide whether the student-specific sections are loaded.
    /// </summary>
    public string gGrade
    {
        get
        {
            string value = Convert.ToString(ViewState["gGrade"]);
            if (value != null)
            {
                return value;
            }
            return string.Empty;
        }
        set { ViewState["gGrade"] = value; }
    }
    

   

    #region Normal Function


    /// <summary>
    /// The master page can only be assigned during PreInit, before the control tree is built, so
    /// the mobile or desktop layout has to be chosen here rather than in Page_Load.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }


    /// <summary>
    /// Everything runs on the first request only; postbacks rely on the ViewState-backed properties
    /// and on the controls' own state. LoadStudents must come before GetStudentGrade and the
    /// building check, because those read the dropdown's selected value, which exists only after
    /// binding.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Page.IsPostBack == false)
         {
             gFamRefNum = LantaVo.Parent.GetOnlineParentRefNum();

            parent_language = LantaVo.Language.GetDefaultLanguage();

            if (parent_language != "en")
            {
                TranslateLanguage();
            }
             LoadStudents();
             gGrade = GetStudentGrade();
             // The district check has to run before LoadLunchBalanceAlerts, which reads only the
             // stored flag. Likewise, the building check has to run before AttendanceAlerts and
             // MissingScoresAlerts, whose loaders test gIsEmailServerConfiguredBuilding.
             gIsEmailServerConfiguredDistrict = IsEmailServerConfiguredDistrict();
             gIsEmailServerConfiguredBuilding = IsEmailServerConfiguredBuilding();

             // Called even if building level email server not configured
             LoadLunchBalanceAlerts();

             // For grade "98" the attendance, missing score and grade sections, the fill link and
             // their save buttons are locked, and their loaders are not called.
             if (gGrade != "98")
             {
                 pnl_attendance.Enabled = true;
                 pnl_missing_scores.Enabled = true;
                 pnl_grades.Enabled = true;
                 btn_save_attendance.Enabled = true;
                 btn_save_missing_scores.Enabled = true;
                 btn_save_grades.Enabled = true;
                 lb_fill_percentage_column.Enabled = true;


                 AttendanceAlerts();
                 MissingScoresAlerts();
                 // LoadGradeAlerts runs the building check again, and that check resets the
                 // panels' state. When the building's mail settings are incomplete, the attendance
                 // and missing score sections therefore end up disabled and the grade panel
                 // hidden, whatever the lines above set.
                 LoadGradeAlerts();
             }
             else
             {
                 pnl_attendance.Enabled = false;
                 pnl_missing_scores.Enabled = false;
                 pnl_grades.Enabled = false;
                 btn_save_attendance.Enabled = false;
                 btn_save_missing_scores.Enabled = false;
                 btn_save_grades.Enabled = false;
                 lb_fill_percentage_column.Enabled = false;
             }

             update_panel_attendance.Update();
             update_panel_grades.Update();
             update_panel_lunch_balance.Update();
             update_panel_missing_scores.Update();
         }
    }


    /// <summary>
    /// Asks for the parent's students with the argument false first, and only when that returns no
    /// rows asks again with true. After binding, the first student is selected, and its
    /// "StuRefBuildingGrade" value is what GetStuRefNum, GetStuBuildingNum and GetStudentGrade
    /// split apart.
    /// </summary>
    protected void LoadStudents()
    {
        studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(false);
        if (studentsOfParent.Rows.Count == 0)
        {
            studentsOfParent = LantaVo.Parent.GetOnlineParentStudents(true);
        }
        ddl_student_names.DataTextField = "FullName";
        ddl_student_names.DataValueField = "StuRefBuildingGrade";
        ddl_student_names.DataSource = studentsOfParent;
        ddl_student_names.DataBind();
        update_panel_main.Update();
    }


    /// <summary>
    /// Copies the four attendance flags of the first returned row into the checkboxes. With no
    /// saved row, or while the building flag is false (LoadAttendanceAlerts then returns an empty
    /// table), all four are cleared.
    /// </summary>
    protected void AttendanceAlerts()
    {

        DataTable attendanceAlerts = LoadAttendanceAlerts();
        if (attendanceAlerts.Rows.Count > 0)
        {
            cb_absentExc.Checked = Convert.ToBoolean(attendanceAlerts.Rows[0]["IsAbsentExcCheck"]);
            cb_absentUnex.Checked = Convert.ToBoolean(attendanceAlerts.Rows[0]["IsAbsentUnexCheck"]);
            cb_tardyExc.Checked = Convert.ToBoolean(attendanceAlerts.Rows[0]["IsTardyExcCheck"]);
            cb_tardyUnex.Checked = Convert.ToBoolean(attendanceAlerts.Rows[0]["IsTardyUnexCheck"]);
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


    protected void MissingScoresAlerts()
    {

        // As with attendance, an empty table, whether no saved row or building flag false, clears
        // all four checkboxes.
        DataTable scoresAlerts = LoadMissingScoresAlerts();
        if (scoresAlerts.Rows.Count > 0)
        {
            cb_missing_scores.Checked = Convert.ToBoolean(scoresAlerts.Rows[0]["IsMissingScoresCheck"]);
            cb_missing_scores_SMS.Checked = Convert.ToBoolean(scoresAlerts.Rows[0]["IsSMSMissingScoresCheck"]);
            cb_late_scores.Checked = Convert.ToBoolean(scoresAlerts.Rows[0]["IsLateScoresCheck"]);
            cb_late_scores_SMS.Checked = Convert.ToBoolean(scoresAlerts.Rows[0]["IsSMSLateScoresCheck"]);
        }
        else
        {
            cb_missing_scores.Checked = false;
            cb_missing_scores_SMS.Checked = false;
            cb_late_scores.Checked = false;
            cb_late_scores_SMS.Checked = false;
        }


        PhoneSMSSettings psetting = PhoneSMS.LoadSettings();
       
        // The SMS checkboxes are shown only when the phone SMS settings are enabled or SMS-only
        // and the family has at least one phone row with IsSMS = 1. Their Checked state is set
        // above regardless of visibility, and the save handler writes it back either way.
        if(Convert.ToBoolean(psetting.IsEnabled) || Convert.ToBoolean(psetting.IsSMSOnly))
        {
            DataTable dtPhones;
            string table = "ContactsPhones";
            string sqlquery3 = "SELECT IsSMS FROM " + table + " WHERE FamRefNum= " + gFamRefNum + " AND IsSMS = 1 ";
            
            dtPhones = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery3);

            if (dtPhones.Rows.Count > 0)
            {
                cb_missing_scores_SMS.Visible = true;
                cb_late_scores_SMS.Visible = true;
            }
            else{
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
    /// Decides whether the selected student's building has usable mail settings, and sets the
    /// attendance, missing score and grade controls to match. Everything starts locked with the
    /// building warning shown. It is unlocked only when the admin row has a non-empty server,
    /// filled-in credentials if authentication is on, and a valid reply-to address. The result is
    /// stored in gIsEmailServerConfiguredBuilding and also returned; with no admin row it stays
    /// false.
    /// </summary>
    protected bool IsEmailServerConfiguredBuilding()
    {
        // Padding to three digits has no effect once the value is converted to an integer: "7"
        // becomes "007" and then 7.
        int buildingno = Convert.ToInt32(GetStuBuildingNum());
        string AdminInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", buildingno);

        gIsEmailServerConfiguredBuilding = false;
        ph_message_building.Visible = true;

        pnl_missing_scores.Enabled = false;
        btn_save_missing_scores.Enabled = false;
        pnl_attendance.Enabled = false;
        btn_save_attendance.Enabled = false;

        // The grade panel is hidden rather than disabled. On success it becomes visible again only
        // when the schedule check is on.
        pnl_grades.Visible = false;
        btn_save_grades.Enabled = false;

        string sqlquery = "SELECT SMTPServer , IsSMTP_authentication , IsSMTP_SSL , SMTP_AuthUsername , SMTP_AuthPassword , AlertCheckDateGrade , AlertCheckDateAttendance , AlertReplyToEmailAddress , IsScheduleCheck FROM " + AdminInfoTable + ";";
        DataTable adminInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery);
        if (adminInfo.Rows.Count > 0)
        {

            bool authRequired = Convert.ToBoolean(adminInfo.Rows[0]["IsSMTP_authentication"]);
            string server = adminInfo.Rows[0]["SMTPServer"].ToString();
            string username = adminInfo.Rows[0]["SMTP_AuthUsername"].ToString();
            string password = adminInfo.Rows[0]["SMTP_AuthPassword"].ToString();
            string email_recip = adminInfo.Rows[0]["AlertReplyToEmailAddress"].ToString();

            bool isScheduleCheck = Convert.ToBoolean(adminInfo.Rows[0]["IsScheduleCheck"]);

            // School years before 2016 always show grade schedule information, regardless of the schedule check setting
            if(Convert.ToInt16(Session["schoolSpecsYear"]) < 2016)
            {
                // Convert.ToInt16 turns a missing session value into 0, which is below 2016, so an
                // unset year also forces the schedule display on.
                isScheduleCheck = true;
            }

            if (server != "")
            {
                // Authentication counts as satisfied when it is off, or when both username and
                // password are non-empty. Example: server set, authentication on, password empty →
                // the check fails and everything stays locked.
                if (!authRequired || (authRequired && username != "" && password != ""))
                {
                    if (Common_thread_safe.IsValidEmailAddress(email_recip))
                    {
                        gIsEmailServerConfiguredBuilding = true;
                        ph_message_building.Visible = false;
                        pnl_missing_scores.Enabled = true;                            
                        btn_save_missing_scores.Enabled = true;
                        pnl_attendance.Enabled = true;
                        btn_save_attendance.Enabled = true;
                        pnl_grades.Enabled = true;
                        btn_save_grades.Enabled = true;

                        if (isScheduleCheck == true)
                        {
                            pnl_grades.Visible = true;
                            lbl_instructions.Text = "If your child's grade percentage is below the percentage you enter for a class, an Email Alert will be sent to you.";

                            // Only Spanish has a translated text; any other non-English language
                            // keeps the English instruction.
                            if (parent_language != "en")
                            {
                                if (parent_language == "es")
                                {
                                    lbl_instructions.Text = "Grado si porcentaje de grado de su hijo es menor el porcentaje ingresa para una clase, una alerta de correo electrónico se enviará a usted.";
                                }
                            }
                            lbl_instructions.CssClass = "data";
                            btn_save_grades.Visible = true;
                        }
                        else
                        {
                            pnl_grades.Visible = false;
                            lbl_instructions.Text = "Schedule information is currently disabled at this student's building.";
                            if (parent_language != "en")
                            {
                                if (parent_language == "es")
                                {
                                    lbl_instructions.Text = "Información de programación está deshabilitado en el edificio de este estudiante.";
                                }
                            }
                            lbl_instructions.CssClass = "label_red";
                            btn_save_grades.Visible = false;
                        }
                        update_panel_main.Update();
                        update_panel_attendance.Update();
                        update_panel_grades.Update();
                        update_panel_missing_scores.Update();
                    }
                }
            }
        }

        return gIsEmailServerConfiguredBuilding;
    }

    /// <summary>
    /// Applies the same three tests as the building check, but against the admin table for building
    /// number 0, and it governs only the lunch balance controls. It starts with the district
    /// warning visible and the section locked, unlocks both on success, and stores and returns the
    /// result. Because it never reads the dropdown, its result does not depend on which student is
    /// selected.
    /// </summary>
    protected bool IsEmailServerConfiguredDistrict()
    {
        string AdminInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        gIsEmailServerConfiguredDistrict = false;

        ph_message_district.Visible = true;

        pnl_lunch_balance.Enabled = false;
        btn_save_lunch_balance.Enabled = false;
       
        string sqlquery = "SELECT SMTPServer , IsSMTP_authentication , IsSMTP_SSL , SMTP_AuthUsername , SMTP_AuthPassword , AlertCheckDateGrade , AlertCheckDateAttendance , AlertReplyToEmailAddress , IsScheduleCheck FROM " + AdminInfoTable + ";";
        DataTable adminInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery);
        if (adminInfo.Rows.Count > 0)
        {

            bool authRequired = Convert.ToBoolean(adminInfo.Rows[0]["IsSMTP_authentication"]);
            string server = adminInfo.Rows[0]["SMTPServer"].ToString();
            string username = adminInfo.Rows[0]["SMTP_AuthUsername"].ToString();
            string password = adminInfo.Rows[0]["SMTP_AuthPassword"].ToString();
            string email_recip = adminInfo.Rows[0]["AlertReplyToEmailAddress"].ToString();

            if (server != "")
            {
                if (!authRequired || (authRequired && username != "" && password != ""))
                {
                    if (Common_thread_safe.IsValidEmailAddress(email_recip))
                    {
                        gIsEmailServerConfiguredDistrict = true;
                        ph_message_district.Visible = false;
                        pnl_lunch_balance.Enabled = true;
                        btn_save_lunch_balance.Enabled = true;

                        update_panel_main.Update();
                        update_panel_lunch_balance.Update();
                    }
                }
            }
        }
       
        return gIsEmailServerConfiguredDistrict;
    }

    /// <summary>
    /// Builds the per-class grade alert grid for the selected student. It reads ScheduleTermDisplay
    /// from the building's admin row to narrow the term codes. Then, only if the building mail
    /// check passes, it lists every scheduled section together with its saved alert. The LEFT JOIN
    /// keeps sections without a saved alert, giving them AutoSequenceID 0 and AlertPercentage 0.00;
    /// btn_save_grades_Click reads that 0 as "insert new". When the check fails, the grid is bound
    /// to an empty table.
    /// </summary>
    protected void LoadGradeAlerts()
    {
        int buildingno = Convert.ToInt32(GetStuBuildingNum());
        string StuRefNum = GetStuRefNum();
        string ScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string CoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", buildingno);
        string CourseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", buildingno);  
        string TeacherFile = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        string STLTermTable = "Static_Terms";
        string ContactsAlertConfigurationGradingTable = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationGrading");

        string AdminInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", buildingno);
        string scoreSched = "SELECT IsScheduleCheck , ScheduleTermDisplay FROM " + AdminInfoTable + ";";
        DataTable adminInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(scoreSched);

        // Defaults to 1, which adds no term filter, when the building has no admin row. Values not
        // listed in the switch also leave the filter empty.
        int schedTermDisplay = 1; 
        if (adminInfo.Rows.Count > 0)
        {
            schedTermDisplay = Convert.ToInt32(adminInfo.Rows[0]["ScheduleTermDisplay"]);
        }

        string termWhere = ""; 
        switch (schedTermDisplay)
        {
            case 1:
                 termWhere = "";                
                break;
            case 2:
                 termWhere = "AND cs.TermCode IN (2,4,5,11,12,13) ";
                break;
            case 3:
                  termWhere = "AND cs.TermCode IN (3,6,7,14,15,16) ";
                break;
            case 8:
                  termWhere = "AND cs.TermCode IN (8,11,12) ";
                break;
            case 9:
                  termWhere = "AND cs.TermCode IN (9,13,14) ";
                break;
            case 10:
                  termWhere = "AND cs.TermCode IN (10,15,16) ";
                break;
             default:
                 termWhere = "";                
                break;
        }

        DataTable dtGrades = new DataTable();

        // Besides deciding whether to query, this call rewrites the enabled and visible state of
        // the attendance, missing score and grade controls and of the instructions label,
        // replacing whatever a caller set earlier.
        if (IsEmailServerConfiguredBuilding() == true)
        {

            // Sections with a null or 255 period, or a null or 0 term code, are left out.
            // FIND_IN_SET orders rows by the position of their term code in the fixed list and
            // then by period; a code missing from the list gets position 0 and sorts first.
            string query = "SELECT IFNULL(a.AutoSequenceID, 0) AS AutoSequenceID , cs.Period , cs.TermCode , x.termcodedesc , c.CourseName , t.Teacher , cs.CourseNum , cs.SectionID , FORMAT(IFNULL(a.AlertPercentage, 0), 2) AS AlertPercentage , a.UpdateDate FROM " + ScheduleGradesTable + " sg JOIN " + CoursesTable + " c ON sg.Courses = c.CourseNum JOIN " + CourseSectionsTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID JOIN " + TeacherFile + " t ON cs.Teacher = t.TeacherNumber JOIN " + STLTermTable + " x ON cs.termcode = x.termcode LEFT JOIN " + ContactsAlertConfigurationGradingTable + " a ON a.CourseNumber = cs.CourseNum AND a.CourseSectionID = cs.SectionID AND a.StuRefNum = sg.StuRefNum AND a.FamRefNum = " + gFamRefNum + " WHERE sg.StuRefNum = " + StuRefNum + " AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " + termWhere + "ORDER BY FIND_IN_SET(IFNULL(cs.TermCode, 0), '2,4,5,8,11,12,9,13,14,3,6,7,10,15,16,1,17,0'), cs.Period;";
            dtGrades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        }
       

        gv_grades.DataSource = dtGrades;
        gv_grades.DataBind();

        update_panel_grades.Update();

    }


    // Lunch Balance Alerts are district wide and the same for all students - the district-level email server should be configured for this

    protected DataTable LoadLunchBalanceAlerts()
    {     

        // Resets the lunch limit box to empty, read-only and disabled first, and unlocks it only
        // while the stored district flag is true. The returned table is empty when the flag is
        // false or no row exists; the save handler uses it to choose UPDATE, INSERT or DELETE.
        string ContactsAlertConfigurationLunchBalanceTable = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationLunchBalance");

        DataTable dtLunchBalance = new DataTable();
        
        txt_alert_lunch_balance.Text = "";
        txt_alert_lunch_balance.CssClass = "textbox_readonly";
        txt_alert_lunch_balance.Enabled = false;
        btn_save_lunch_balance.Enabled = false;

        
        if (gIsEmailServerConfiguredDistrict)
        {
            txt_alert_lunch_balance.CssClass = "textbox";
            txt_alert_lunch_balance.Enabled = true;
            btn_save_lunch_balance.Enabled = true;

            string query = "SELECT Amount FROM " + ContactsAlertConfigurationLunchBalanceTable + " WHERE FamRefNum = " + gFamRefNum + ";";
            dtLunchBalance = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            if (dtLunchBalance.Rows.Count > 0)
            {               
                // Amount is stored in hundredths: 1250 shows as "12.50". The f2 format uses the
                // current culture's decimal separator.
                txt_alert_lunch_balance.Text = String.Format("{0:f2}", (Convert.ToDouble(dtLunchBalance.Rows[0]["Amount"]) / 100));
            }
        }

        update_panel_lunch_balance.Update();
              
        return dtLunchBalance;
    }


    /// <summary>
    /// Returns the saved attendance row for the selected student and family, or an empty table
    /// without querying while the building flag is false. IFNULL turns null flags into 0, so
    /// Convert.ToBoolean in AttendanceAlerts always receives a value rather than DBNull.
    /// </summary>
    protected DataTable LoadAttendanceAlerts()
    {
        string StuRefNum = GetStuRefNum();
        string ContactsAlertConfigurationAttendanceTable = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationAttendance");
        DataTable dtAttendanceAlerts = new DataTable();

        if (gIsEmailServerConfiguredBuilding == true)
        {

            string sqlquery = "SELECT IFNULL(IsAbsentExcCheck, 0) AS IsAbsentExcCheck , IFNULL(IsAbsentUnexCheck, 0) AS IsAbsentUnexCheck , IFNULL(IsTardyExcCheck, 0) AS IsTardyExcCheck , IFNULL(IsTardyUnexCheck, 0) AS IsTardyUnexCheck FROM " + ContactsAlertConfigurationAttendanceTable + " WHERE StuRefNum = " + StuRefNum + " AND FamRefNum = " + gFamRefNum + ";";
            dtAttendanceAlerts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery);
        }
        return dtAttendanceAlerts;
    }

    /// <summary>
    /// Returns the saved missing and late score row for this student and family, or an empty table
    /// while the building flag is false. IFNULL maps null flags to 0 before MissingScoresAlerts
    /// converts them.
    /// </summary>
    protected DataTable LoadMissingScoresAlerts()
    {
        string StuRefNum = GetStuRefNum();
        string ContactsAlertConfigurationMissingScoresTable = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationMissingScores");
        DataTable dtMissingScoresAlerts = new DataTable();

        if (gIsEmailServerConfiguredBuilding == true)
        {

            string sqlquery = "SELECT IFNULL(IsMissingScoresCheck, 0) AS IsMissingScoresCheck , IFNULL(IsSMSMissingScoresCheck, 0) AS IsSMSMissingScoresCheck , IFNULL(IsLateScoresCheck, 0) AS IsLateScoresCheck , IFNULL(IsSMSLateScoresCheck, 0) AS IsSMSLateScoresCheck FROM " + ContactsAlertConfigurationMissingScoresTable + " WHERE StuRefNum = " + StuRefNum + " AND FamRefNum = " + gFamRefNum + ";";
            dtMissingScoresAlerts = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlquery);
        }
        return dtMissingScoresAlerts;
    }

    /// <summary>
    /// Re-reads the saved row to choose between UPDATE and INSERT, writes all four checkbox states,
    /// then reloads the section from the database. Checked.ToString() yields "True" or "False",
    /// which the SQL treats as boolean literals. A non-numeric student reference makes
    /// Convert.ToInt64 throw before any statement runs.
    /// </summary>
    protected void btn_save_missing_scores_Click(object sender, EventArgs e)
    {

        string ContactsAlertConfigurationMissingScoresTable = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationMissingScores");
        Int64 longStuRefNum = Convert.ToInt64(GetStuRefNum());

        DataTable dtMissingScores = LoadMissingScoresAlerts();
        string sqlquery = "";
        if (dtMissingScores.Rows.Count > 0)
        {
            sqlquery = "UPDATE " + ContactsAlertConfigurationMissingScoresTable + " SET IsMissingScoresCheck = " + cb_missing_scores.Checked.ToString() + ", IsSMSMissingScoresCheck = " + cb_missing_scores_SMS.Checked.ToString() + ", IsLateScoresCheck =" + cb_late_scores.Checked.ToString() + ", IsSMSLateScoresCheck=" + cb_late_scores_SMS.Checked.ToString() + " WHERE FamRefNum = " + gFamRefNum + " AND StuRefNum = " + longStuRefNum.ToString() + ";";
        }
        else
        {
            sqlquery = "INSERT INTO " + ContactsAlertConfigurationMissingScoresTable + " (FamRefNum, StuRefNum, IsMissingScoresCheck, IsSMSMissingScoresCheck, IsLateScoresCheck, IsSMSLAteScoresCheck, UpdateDate) VALUES (" + gFamRefNum + ", " + longStuRefNum.ToString() + ", " + cb_missing_scores.Checked.ToString() + ", " + cb_missing_scores_SMS.Checked.ToString() + ", " + cb_late_scores.Checked.ToString() + ", " + cb_late_scores_SMS.Checked.ToString() + ", NOW());";
        }

        TelmeLio.DataAccess.RunNonQueryTransaction(sqlquery);

        MissingScoresAlerts();
    }

    /// <summary>
    /// Reads the textbox before calling LoadLunchBalanceAlerts, because that call clears the box
    /// and refills it from the database; in the reverse order the parent's entry would be lost. A
    /// non-empty entry is stored in hundredths: "12.50" → 1250. An empty entry deletes an existing
    /// row, and with no row nothing runs. Text that is not a number makes Convert.ToDecimal throw.
    /// </summary>
    protected void btn_save_lunch_balance_Click(object sender, EventArgs e)
    {
        string ContactsAlertConfigurationLunchBalanceTable = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationLunchBalance");
        
        string txt_val = txt_alert_lunch_balance.Text;

        DataTable dtLunchBalance = LoadLunchBalanceAlerts();
        string sqlquery = "";
        if (txt_val != "")
        {
            // Convert.ToInt32 rounds a fractional result to the nearest even integer: "0.125" →
            // 12.5 → 12, and "0.135" → 13.5 → 14.
            int balance = Convert.ToInt32(Convert.ToDecimal(txt_val) * 100);            
            if (dtLunchBalance.Rows.Count > 0)
            {               
                sqlquery = "UPDATE " + ContactsAlertConfigurationLunchBalanceTable + " SET Amount = " + balance.ToString() + ", UpdateDate = NOW() WHERE FamRefNum = " + gFamRefNum + ";";
            }
            else
            {               
                sqlquery = "INSERT INTO " + ContactsAlertConfigurationLunchBalanceTable + " (FamRefNum, Amount, UpdateDate) VALUES (" + gFamRefNum + ", " + balance.ToString() + ", NOW());";
            }
        }
        else
        {
            if (dtLunchBalance.Rows.Count > 0)
            {
                sqlquery = "DELETE FROM " + ContactsAlertConfigurationLunchBalanceTable + " WHERE FamRefNum = " + gFamRefNum + ";";
            }
        }

        if (sqlquery != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(sqlquery);
        }

        // Reloading shows the value as stored, so the box reads "12.50" after a save of "12.5" and
        // is empty after a DELETE.
        LoadLunchBalanceAlerts();
    }


    /// <summary>
    /// Uses the same pattern as the missing score save: re-read the row to choose UPDATE or INSERT,
    /// write all four checkbox states for this family and student, then reload the checkboxes
    /// through AttendanceAlerts.
    /// </summary>
    protected void btn_save_attendance_Click(object sender, EventArgs e)
    {

        string ContactsAlertConfigurationAttendanceTable = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationAttendance");
        Int64 longStuRefNum = Convert.ToInt64(GetStuRefNum());

        DataTable dtAttendance = LoadAttendanceAlerts();
        string sqlquery = "";
        if (dtAttendance.Rows.Count > 0)
        {
            sqlquery = "UPDATE " + ContactsAlertConfigurationAttendanceTable + " SET IsAbsentExcCheck = " + cb_absentExc.Checked.ToString() + ", IsAbsentUnexCheck = " + cb_absentUnex.Checked.ToString() + ", IsTardyExcCheck = " + cb_tardyExc.Checked.ToString() + ", IsTardyUnexCheck = " + cb_tardyUnex.Checked.ToString() + " WHERE FamRefNum = " + gFamRefNum + " AND StuRefNum = " + longStuRefNum.ToString() + ";";
        }
        else
        {
            sqlquery = "INSERT INTO " + ContactsAlertConfigurationAttendanceTable + " (FamRefNum, StuRefNum, IsAbsentExcCheck, IsAbsentUnexCheck, IsTardyExcCheck, IsTardyUnexCheck, UpdateDate) VALUES (" + gFamRefNum + ", " + longStuRefNum.ToString() + ", " + cb_absentExc.Checked.ToString() + ", " + cb_absentUnex.Checked.ToString() + ", " + cb_tardyExc.Checked.ToString() + ", " + cb_tardyUnex.Checked.ToString() + ", NOW());";
        }

        TelmeLio.DataAccess.RunNonQueryTransaction(sqlquery);

        AttendanceAlerts();
    }

    /// <summary>
    /// Walks every grid row and builds one batch of statements, sent in a single call. Rows whose
    /// hidden AutoSequenceID is 0 have no saved alert and get an INSERT. The other rows get an
    /// UPDATE by AutoSequenceID, restricted to this family and student. Afterwards the grid is
    /// reloaded, so newly inserted rows carry their IDs and the next save updates them instead of
    /// inserting again.
    /// </summary>
    protected void btn_save_grades_Click(object sender, EventArgs e)
    {

        string ContactsAlertConfigurationGradingTable = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationGrading");

        Int64 longStuRefNum = Convert.ToInt64(GetStuRefNum());
        Int64 longFamRefNum = Convert.ToInt64(gFamRefNum);

        string sqlquery_insert = "";
        string sqlquery_update = "";
        string sqlquery_delete = "";

        for (int i = 0; i < gv_grades.Rows.Count; i++)        
        {
            
            Int32 intAutoSequenceID = Convert.ToInt32(((Label)gv_grades.Rows[i].FindControl("lbl_auto_sequence_id")).Text);
            string alertPercentage = ((TextBox)gv_grades.Rows[i].FindControl("txt_alert_percentage")).Text;
            // A blank entry becomes "0.0", and text that does not parse under the invariant
            // culture becomes 0, so either case stores a zero threshold.
            if (alertPercentage == "")
            {
                alertPercentage = "0.0";
            }
            decimal percentageValue;
            if (!Decimal.TryParse(alertPercentage, NumberStyles.Number, CultureInfo.InvariantCulture, out percentageValue))
            {
                percentageValue = 0;
            }
            // Normalising through the invariant culture guarantees a '.' decimal point in the SQL
            // text; decimal keeps its scale, so "85.5" is written as 85.5 and a blank entry as
            // 0.0.
            alertPercentage = percentageValue.ToString(CultureInfo.InvariantCulture);
            Int32 courseNumber = Convert.ToInt32(((Label)gv_grades.Rows[i].FindControl("lbl_course_number")).Text);
            Int32 courseSectionID = Convert.ToInt32(((Label)gv_grades.Rows[i].FindControl("lbl_course_section_id")).Text);

            if(intAutoSequenceID > 0)
            {
                // Update or Delete
                if(alertPercentage != "")
                {
                    sqlquery_update = sqlquery_update  + "UPDATE " + ContactsAlertConfigurationGradingTable + " SET AlertPercentage = " + alertPercentage + ", UpdateDate = Now() WHERE AutoSequenceId = " + intAutoSequenceID.ToString() + " AND FamRefNum = " + longFamRefNum.ToString() + " AND StuRefNum = " + longStuRefNum.ToString() + ";";
                }
                else
                {
                    sqlquery_delete = sqlquery_delete + "DELETE FROM " + ContactsAlertConfigurationGradingTable + " WHERE AutoSequenceId = " + intAutoSequenceID.ToString() + " AND FamRefNum = " + longFamRefNum.ToString() + " AND StuRefNum = " + longStuRefNum.ToString() + ";";
                }
            }
            else
            {
                // Insert
                if(alertPercentage != "")
                {
                      sqlquery_insert = sqlquery_insert + "INSERT INTO " + ContactsAlertConfigurationGradingTable + " (FamRefNum, StuRefNum, CourseNumber, CourseSectionID, AlertPercentage, UpdateDate) VALUES (" + longFamRefNum.ToString() + ", " + longStuRefNum.ToString() + ", " + courseNumber.ToString() + ", " + courseSectionID.ToString() + ", " + alertPercentage + ", Now());";
                }
            }
        }

        // Inserts run first, then updates, then deletes, all in the one RunNonQueryTransaction
        // call.
        string sqlquery = sqlquery_insert + sqlquery_update + sqlquery_delete;

        if (sqlquery != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(sqlquery);
        }

        LoadGradeAlerts();
    }

    /// <summary>
    /// Copies the percentage from the row recorded in hdn_current_row_index into every row's box.
    /// The hidden fields are filled on the client through GetCellData, which
    /// gv_grades_OnRowDataBound attaches to each box. Nothing happens when either hidden field is
    /// empty. The column index is only checked for being non-empty, and nothing is saved until the
    /// grade save button is pressed.
    /// </summary>
    protected void lb_fill_percentage_column_OnClick(object sender, EventArgs e)
    {
        String CurrentColIndex = hdn_current_column_index.Value;
        String CurrentRowIndex = hdn_current_row_index.Value;
        if (CurrentRowIndex != "" && CurrentColIndex != "")
        {
            int CurrentIndex = Convert.ToInt32(CurrentRowIndex);

            string alert_percentage = ((TextBox)gv_grades.Rows[CurrentIndex].FindControl("txt_alert_percentage")).Text;

            for (int row_loop = 0; row_loop < gv_grades.Rows.Count; row_loop++)
            {
                ((TextBox)gv_grades.Rows[row_loop].FindControl("txt_alert_percentage")).Text = alert_percentage;
            }
        }

        update_panel_grades.Update();

    }

    /// <summary>
    /// For data rows, each percentage box reports its row index, with the column always 0, to
    /// GetCellData on click or key press, which feeds the fill handler. On blur it passes its own
    /// client ID to ValidatePercentages. For Spanish, the header texts of the first five columns
    /// are replaced.
    /// </summary>
    protected void gv_grades_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            var txt1 = (TextBox)e.Row.FindControl("txt_alert_percentage");
            var txt_clientID = txt1.ClientID.ToString();
            int rowindex = e.Row.RowIndex;
            int columnIndex = 0;
            txt1.Attributes.Add("onclick", "return GetCellData(" + rowindex + ", " + columnIndex + ");");
            txt1.Attributes.Add("onkeypress", "return GetCellData(" + rowindex + ", " + columnIndex + ");");
            txt1.Attributes.Add("onblur", "return ValidatePercentages('" + txt_clientID + "');");
        }

        //check if current row type is header
        if (e.Row.RowType == DataControlRowType.Header)
        {
            if (parent_language != "en")
            {
                if (parent_language == "es")
                {
                    e.Row.Cells[0].Text = "Porcentaje";
                    e.Row.Cells[1].Text = "Plazo";
                    e.Row.Cells[2].Text = "Período";
                    e.Row.Cells[3].Text = "Curso";
                    e.Row.Cells[4].Text = "Profesor";
                }
            }
        }        
    }


    /// <summary>
    /// The selected value has the form "ref-building-grade": "12345-7-10" gives "12345". With
    /// nothing selected, SelectedValue is empty and this returns an empty string.
    /// </summary>
    protected string GetStuRefNum()
    {
        return ddl_student_names.SelectedValue.ToString().Split('-')[0];
    }

    /// <summary>
    /// "12345-7-10" gives "007"; a value with fewer than two dash-separated parts throws
    /// IndexOutOfRangeException.
    /// </summary>
    protected string GetStuBuildingNum()
    {
        return ddl_student_names.SelectedValue.ToString().Split('-')[1].PadLeft(3,'0');
    }

    /// <summary>
    /// "12345-7-10" gives "10"; a value with fewer than three parts throws
    /// IndexOutOfRangeException.
    /// </summary>
    protected string GetStudentGrade()
    {
        return ddl_student_names.SelectedValue.ToString().Split('-')[2];
    }

    #endregion

  #region Control Event Function 
   /// <summary>
   /// Repeats the first-load sequence for the newly chosen student, except the district check,
   /// whose stored flag does not depend on the student. LoadLunchBalanceAlerts updates its own
   /// panel, so only the other three panels are refreshed at the end.
   /// </summary>
   protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
   {
       gGrade = GetStudentGrade();
       gIsEmailServerConfiguredBuilding = IsEmailServerConfiguredBuilding();

       //Called even if building level email server not configured
       LoadLunchBalanceAlerts();

       if (gGrade != "98")
       {
           pnl_attendance.Enabled = true;
           pnl_missing_scores.Enabled = true;
           pnl_grades.Enabled = true;
           btn_save_attendance.Enabled = true;
           btn_save_missing_scores.Enabled = true;
           btn_save_grades.Enabled = true;
           lb_fill_percentage_column.Enabled = true;

           // As on first load, LoadGradeAlerts reruns the building check, which resets the enabled
           // and visible state set just above.
           LoadGradeAlerts();
           AttendanceAlerts();
           MissingScoresAlerts();           
       }
       else
       {
           pnl_attendance.Enabled = false;
           pnl_missing_scores.Enabled = false;
           pnl_grades.Enabled = false;
           btn_save_attendance.Enabled = false;
           btn_save_missing_scores.Enabled = false;
           btn_save_grades.Enabled = false;
           lb_fill_percentage_column.Enabled = false;
       }

       update_panel_attendance.Update();
       update_panel_grades.Update();
       update_panel_missing_scores.Update();
   }
   #endregion

   #region LANGUAGE CHANGES

   /// <summary>
   /// Only Spanish is handled; any other language keeps the controls' existing texts. It is called
   /// only on the first load, from Page_Load.
   /// </summary>
   protected void TranslateLanguage()
   {
       if (parent_language == "es")
       {
           lbl_lunch_balance.Text = "Alerta de Saldo de Almuerzo familiar";
           lbl_alert_lunch_balance.Text = "Límite de saldo bajo:"; 
           lbl_message_building.Text = "La configuración de alertas para las alertas a continuación no se ha completado en el edificio escolar de este estudiante.";
           lbl_message_district.Text = "La configuración de alertas para el almuerzo no se ha completado en el edificio del distrito.";
           lbl_att_alerts.Text = "Alerta de asistencia a clase";
           cb_absent.Text = "Enviar una alerta de correo electrónico cuando es marcado ausente";
           cb_tardy.Text = "Enviar una alerta de correo electrónico cuando es marcado tarde";
           lbl_missing_scores_alert.Text = "Alerta sobre falta de puntuación";
           cb_missing_scores.Text = "Enviar una alerta de correo electrónico cuando falten puntuaciones.";
           cb_missing_scores_SMS.Text = "Enviar una alerta de mensaje de texto cuando falta partituras";
           lbl_title1.Text = "Alerta de grado";
           lb_fill_percentage_column.Text = "Llenar la columna de porcentaje";
           lbl_instructions.Text = "Si el porcentaje de calificación de su hijo está por debajo del porcentaje que usted especificó para una clase, un mensaje de alerta será enviado a usted.";
       }
   }
   #endregion
}
