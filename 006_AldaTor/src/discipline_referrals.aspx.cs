/*
 * Serves a teacher page for looking up one student and viewing or entering discipline referrals: a
 * student is picked from a searchable combo box, then pending referrals (editable rows in the
 * incoming-referrals table) and accepted ones (finished rows in the discipline table, read-only)
 * are listed and shown one at a time in a single FormView. Page_Load checks access and decides
 * whether the page is read-only. Selecting a student sets pStuRefNum, which every later query keys
 * on, and then both lists and the form are reloaded. Each time a record is shown, the form's
 * drop-downs are refilled from state-specific and local code tables and the stored code is
 * preselected. Saving inserts or updates a pending row, and a new insert also sends an HTML
 * notification email to the admin users set up for it; the teacher's student list is kept in
 * Session between requests.
 */
using System;
using System.Data;
using System.Configuration;
using System.Net.Mail;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using Telerik.Web.UI;

using MySql.Data.MySqlClient;

using System.Windows;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Imaging;
using TelmeLio;

using PrireTia;
using ZENRETIXCheckIn;
using GalmeNia;
using JMCPD;
using TelveRen;

using ZENRETIXEmail;
using ZENRETIXGrading;
using AldaTor;
using ZENRETIXHallPass;
using TelmeLio;
using ZENRETIXSchedule;
using NorleTro;

public partial class discipline_referrals : System.Web.UI.Page
{
    /// <summary>
    /// Reference number of the selected student, kept in ViewState so it survives partial
    /// postbacks. Nearly every query on this page filters on it, so it must be set by
    /// LoadStudentData before any list or record is loaded.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            // A missing key gives an empty string rather than null.
            String temp_sdt = (string)ViewState["StuRefNum"];
            if (temp_sdt != null)
            {
                return temp_sdt;
            }
            else
            {
                return string.Empty;
            }
        }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// ID of the pending referral currently shown. The getter unboxes ViewState directly and has no
    /// fallback, so it must be assigned before it is read.
    /// </summary>
    public int pStuRecNumDisc
    {
        get
        {
            return (int)ViewState["pStuRecNumDisc"];
        }
        set { ViewState["pStuRecNumDisc"] = value; }
    }

    /// <summary>
    /// Students the teacher may see, cached in Session so it outlives the page's ViewState.
    /// LoadStudents fills it once per session, and LoadAcceptedDisciplineList uses it to decide
    /// whether an accepted record may be shown for the current student.
    /// </summary>
    public DataTable dt_StudentsTeacherHad
    {
        get
        {
            // Null means no list has been loaded yet in this session; LoadStudents uses that to
            // decide whether to fill the cache.
            if (Session["dt_StudentsTeacherHad"] == null)
            {
                return null;
            }
            else
            {
                return (DataTable)Session["dt_StudentsTeacherHad"];
            }
        }
        set { Session["dt_StudentsTeacherHad"] = value; }
    }

    /// <summary>
    /// Discipline access level returned by CheckForTeacherAccess, kept in ViewState. A missing
    /// value reads as 3, the level Page_Load treats as not authorized, so a lost value denies
    /// access rather than granting it.
    /// </summary>
    public int discipline_access
    {
        get
        {
            if (ViewState["discipline_access"] == null)
            {
                return 3;
            }
            return (int)ViewState["discipline_access"];
        }
        set { ViewState["discipline_access"] = value; }
    }

    /// <summary>
    /// District time zone in the form passed to MySQL CONVERT_TZ when stored times are shown in the
    /// form.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            String temp_sdt = (string)ViewState["pDistrictTimeZoneValue"];
            if (temp_sdt != null)
            {
                return temp_sdt;
            }
            else
            {
                return string.Empty;
            }
        }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }
    /// <summary>
    /// District time zone as an ID for TimeZoneInfo.FindSystemTimeZoneById. It is used when
    /// converting the current time for display and when converting a time typed by the user back to
    /// server time before saving.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            String temp_sdt = (string)ViewState["pDistrictTimeZoneText"];
            if (temp_sdt != null)
            {
                return temp_sdt;
            }
            else
            {
                return string.Empty;
            }
        }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }

    /// <summary>
    /// Negative sentinels that HighlightRecordFromDisciplineList treats as commands rather than
    /// record IDs: -1 clears the pending selection, -2 selects the first pending item.
    /// </summary>
    int kSelectNothing = -1;
    int kSelectFirstRecord = -2;
    /// <summary>
    /// UpdatePendingDisciplineRecord compares UpdateDate values before an update only when this is
    /// nonzero.
    /// </summary>
    private int concurrency_check_flag;

    /// <summary>
    /// Client number that, when matched by LoadBehaviorList and LoadActionsList, makes them leave
    /// out the state code tables and load only the local lists.
    /// </summary>
    private const int kLocalListsOnlyClientNumber = 7187;


    /// <summary>
    /// Access checks and one-time setup run only on the first request. The btn_insert reset at the
    /// end runs on every request, because control event handlers run after Page_Load and re-enable
    /// the button only when a record or student has been selected.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // the following looks for an app specs key to hide the discipline module; if it is true then
            // it redirects to the homepage
            if (Lic_Specs.IsHideDisciplineModuleInTeacherSWClient() == true)
            {
                // The return is never reached in practice, because Response.Redirect(string) ends
                // the response.
                Response.Redirect("~/Default.aspx"); 
                        return;
            }
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0)
            {
                // Substitutes, meaning a positive SubstituteNumber in session, may use the page
                // only when gradebook access is also granted; a missing session value converts to
                // 0 and is treated as not a substitute.
                if (Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false)
                {
                    // NOT AUTHORIZED
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }
            }

            int yearOffset = 0;
            // Reads both time zone forms from the admin info table. Rows[0] assumes that table
            // holds at least one row.
            String stThisYearAdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearOffset);
            string st1 = "SELECT TimeZoneValue, TimeZoneText FROM " + stThisYearAdminInfo + ";";
            DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(st1);
            pDistrictTimeZoneValue = dt1.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dt1.Rows[0]["TimeZoneText"].ToString();
            // All-students mode always starts off on a fresh page load, so the first student
            // search is limited to the teacher's own students.
            cb_all_students.Checked = false;			
            discipline_access = CheckForTeacherAccess();
            // A value of 3 from CheckForTeacherAccess means no discipline access at all; the
            // redirect ends the response.
            if (discipline_access == 3)
            {
                // NOT AUTHORIZED
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                return;
            }

            wc_students.Focus();

            ph_no_delete.Visible = false;
            // The past-year check below runs only once the current date reaches this fixed cutoff.
            DateTime eightOfOne = Convert.ToDateTime("8/1/2026");
            // Rebuilds today's date as month/day/year text and parses it back, so todayDate has no
            // time part when compared with the cutoff.
            string[] date = { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString() };
            DateTime todayDate = Convert.ToDateTime(String.Concat(date));
            ph_no_delete.Visible = false;
            if (todayDate >= eightOfOne)
            {
                // get the original quarters setting
                short OriginalQuarters = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                // School years are named by the calendar year in which they start: a month before
                // July (for example month 3 of year Y) belongs to school year Y-1, and month 7 or
                // later belongs to Y.
                int CurrSchoolYear = 0;
                DateTime today = DateTime.Now.Date;
                if (today.Month < 7)
                {
                    today = DateTime.Now.Date;
                    CurrSchoolYear = today.Year - 1;
                }
                else
                {
                    today = DateTime.Now.Date;
                    CurrSchoolYear = today.Year;
                }
            
                // OriginalQuarters holds the session's schoolSpecsYear. If the current school year
                // is later, for example current Y against a session year of Y-1, the page is
                // viewing a past year and is made read-only with the no-delete notice shown.
                if (CurrSchoolYear > OriginalQuarters)
                {
                    // NEW YEAR                                                                        
                    ph_no_delete.Visible = true;
                }
                else
                {
                    ph_no_delete.Visible = false;
                }
            }

            // Office users (any nonzero OfficeUserID) and past-year views get the read-only form.
            // The same check is repeated after each selection, because selection handlers enable
            // controls again.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0 || ph_no_delete.Visible)
            {
                DisableControls();
            }
        }

        btn_insert.Enabled = false;

    }

    /// <summary>
    /// Makes the page read-only by disabling the insert button and the whole FormView, then
    /// refreshes the update panel so a partial postback renders the change.
    /// </summary>
    protected void DisableControls()
    {
        btn_insert.Enabled = false;

        fv_main.Enabled = false;
        update_panel_discipline.Update();
    }

    /// <summary>
    /// Returns students for the search combo box, matching filterString against the name or the
    /// student ID. As a side effect it fills the session cache dt_StudentsTeacherHad the first time
    /// it runs in a session. Grade 98 rows are always excluded.
    /// </summary>
    protected DataTable LoadStudents(string limit, string filterString)
    {
        String stThisYearStudents = SqlTableDefinitions.GetAYearTablename("Students");
        String stThisYearCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        String stThisYearCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        String stThisYearSchedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        int teacher_num = Gradebook.GetCurrentTeacherNum();
        string st1 = "";

        // The limit argument is replaced when no filter text is given: a non-empty limit becomes
        // LIMIT 500 and an empty one becomes LIMIT 100000. With filter text, the given limit is
        // kept as is, so the combo box's "LIMIT 150" applies only when the user has typed
        // something.
        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }

        filterString = Common_thread_safe.StringCleaner(filterString);

        // The name pattern appends '*' after the middle name, the same marker FullName gives
        // non-members. Student IDs are matched as substrings, so typing "12" finds every ID that
        // contains 12.
        string filterAndOr = " AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + filterString + "%' OR StudentID LIKE '%" + filterString + "%')";

        // Becomes true when the teacher-only list was queried separately in all-students mode, so
        // the all-students result below is not stored as the cache.
        bool cachedTeacherData = false;
        if (cb_all_students.Checked == true)
        {
            // All-students mode: the first half of the UNION returns scheduled students in the
            // current building, and the second half returns every non-98 student in the building,
            // so the combined result covers the whole building with no teacher restriction.
            st1 = "SELECT CAST(s.StudentID AS CHAR) AS StudentID "
                + ", s.StuRefNum "
                + ", s.LastName "
                + ", s.FirstName "
                + ", s.MiddleName "
                + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                + ", s.IsMember "
                + ", s.Grade "
                + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                + "FROM " + stThisYearStudents + " s "
                + "JOIN " + stThisYearSchedGrades + " sg ON sg.StuRefNum = s.StuRefNum "
                + "JOIN " + stThisYearCourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                + "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString()) + " "
                + "AND s.Grade <> 98 " + filterAndOr + " "
                + "GROUP BY s.StuRefNum "
                + "UNION "
                + "SELECT CAST(StudentID AS CHAR) AS StudentID "
                + ", s.StuRefNum "
                + ", s.LastName "
                + ", s.FirstName "
                + ", s.MiddleName "
                + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                + ", s.IsMember "
                + ", s.Grade "
                + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                + "FROM " + stThisYearStudents + " s "
                + "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString()) + " "
                + "AND s.Grade <> 98 " + filterAndOr + " GROUP BY StuRefNum "
                + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName "
            + limit + ";";

            // The all-students result cannot serve as the teacher's own list, so on the first call
            // in a session a separate teacher-only query fills the cache instead.
            if (dt_StudentsTeacherHad == null)
            {
                // Teacher-only list for the cache: students in sections where this teacher is the
                // main teacher, plus students whose Homeroom or Homeroom2 is this teacher, with
                // the same filter and limit.
                string st2 = "SELECT CAST(s.StudentID AS CHAR) AS StudentID "
                    + ", s.StuRefNum "
                    + ", s.LastName "
                    + ", s.FirstName "
                    + ", s.MiddleName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                    + ", s.IsMember "
                    + ", s.Grade "
                    + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                    + "FROM " + stThisYearStudents + " s "
                    + "JOIN " + stThisYearSchedGrades + " sg ON sg.StuRefNum = s.StuRefNum "
                    + "JOIN " + stThisYearCourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                    + "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString()) + " "
                    + "AND s.Grade <> 98 AND cs.Teacher = " + teacher_num + " " + filterAndOr + " "
                    + "GROUP BY s.StuRefNum "
                    + "UNION "
                    + "SELECT CAST(StudentID AS CHAR) AS StudentID "
                    + ", s.StuRefNum "
                    + ", s.LastName "
                    + ", s.FirstName "
                    + ", s.MiddleName "
                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                    + ", s.IsMember "
                    + ", s.Grade "
                    + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                    + "FROM " + stThisYearStudents + " s "
                    + "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString()) + " "
                    + "AND s.Grade <> 98 AND (s.Homeroom = " + teacher_num + " OR s.Homeroom2 = " + teacher_num + ") " + filterAndOr + " "
                    + "GROUP BY StuRefNum "
                    + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName "
                    + limit + ";";
                dt_StudentsTeacherHad = TelmeLio.DataAccess.RunSqlQuerywithDataTable(st2);
                cachedTeacherData = true;
            }
        }
        else
        {
            // Default mode: students in sections this teacher teaches, or co-teaches as
            // AdditionalTeacher1 when Teacher2GradebookAccess is 2, plus homeroom students; GROUP
            // BY StuRefNum keeps one row per student in each half.
            st1 = "SELECT CAST(s.StudentID AS CHAR) AS StudentID "
                + ", s.StuRefNum "
                + ", s.LastName "
                + ", s.FirstName "
                + ", s.MiddleName "
                + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                + ", s.IsMember "
                + ", s.Grade "
                + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                + "FROM " + stThisYearStudents + " s "
                + "JOIN " + stThisYearSchedGrades + " sg ON sg.StuRefNum = s.StuRefNum "
                + "JOIN " + stThisYearCourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
                + "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString()) + " "
                + "AND s.Grade <> 98 AND (cs.Teacher = " + teacher_num + " OR (cs.AdditionalTeacher1 = " + teacher_num + " AND cs.Teacher2GradebookAccess = 2)) " + filterAndOr + " "
                + "GROUP BY s.StuRefNum "
                + "UNION "
                + "SELECT CAST(StudentID AS CHAR) AS StudentID "
                + ", s.StuRefNum "
                + ", s.LastName "
                + ", s.FirstName "
                + ", s.MiddleName "
                + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName "
                + ", s.IsMember "
                + ", s.Grade "
                + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS DisplayGrade "
                + "FROM " + stThisYearStudents + " s "
                + "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString()) + " "
                + "AND s.Grade <> 98 AND (s.Homeroom = " + teacher_num + " OR s.Homeroom2 = " + teacher_num + ") " + filterAndOr + " "
                + "GROUP BY StuRefNum "
                + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName "
            + limit + ";";
        }
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(st1);
        
        // In default mode, the first result of the session becomes the cache, including whatever
        // filter and limit it was run with. Later calls never replace it here, because it is no
        // longer null.
        if (cachedTeacherData == false)
        {
            if (dt_StudentsTeacherHad == null)
            {
                dt_StudentsTeacherHad = dt;
            }
        }

        return dt;
    }

    /// <summary>
    /// Loads the header details for one student and sets pStuRefNum, which the pending and accepted
    /// list queries depend on. A non-numeric StudentID returns at once and leaves the page
    /// unchanged.
    /// </summary>
    protected void LoadStudentData(string StudentID)
    {

        String stThisYearStudents = SqlTableDefinitions.GetAYearTablename("Students");

        long studentIdNumber;
        if (!long.TryParse(StudentID, out studentIdNumber))
        {
            return;
        }

        // CurrAge divides the age in days by 365.25 and truncates, which absorbs leap days: 3652
        // days gives 9.998, shown as 9.
        string st1 = "SELECT StuRefNum "
            + ", StudentID "
            + ", LastName "
            + ", FirstName "
            + ", CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF "
            + ", Grade "
            + ", DATE_FORMAT(DateOfBirth, '%m/%d/%y') AS BirthDate "
            + ", TRUNCATE(DATEDIFF(CURDATE(), DateOfBirth)/365.25,0) AS CurrAge "
            + "FROM " + stThisYearStudents + " WHERE StudentID = " + studentIdNumber + ";";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(st1);

        // Rows[0] assumes the ID matched a student; the ID comes from the combo box, which only
        // lists existing students.
        lbl_student_name_data.Text = dt.Rows[0]["FullNameLF"].ToString();
        lbl_student_grade_data.Text = dt.Rows[0]["Grade"].ToString();
        lbl_student_id_data.Text = dt.Rows[0]["StudentID"].ToString();
        lbl_student_birth_date_data.Text = dt.Rows[0]["BirthDate"].ToString() + " (" + dt.Rows[0]["CurrAge"].ToString() + ")";
        pStuRefNum = dt.Rows[0]["StuRefNum"].ToString();

        // update_panel_student_info is refreshed explicitly, since during a partial postback only
        // the panels that are told to update are rendered again.
        update_panel_student_info.Update();

        // Clears the combo box selection so picking the same student again still raises a
        // selection change.
        wc_students.SelectedValue = "";
    }

    protected void cb_all_students_OnCheckChanged(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// Fills the Telerik combo box as the user types: e.Text is the typed text, each item displays
    /// FullName, and its value is StudentID, which wc_students_SelectedIndexChanged later passes to
    /// LoadStudentData.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string param = "LIMIT 150";
        DataTable dt = LoadStudents(param, Common_thread_safe.StringCleaner(e.Text));

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Switches the page to the chosen student. The order matters: LoadStudentData sets pStuRefNum,
    /// and both list loaders then query by it.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string strStudentSelected = wc_students.SelectedValue;

        // An empty value, as happens after the combo box is cleared, loads nothing; only the
        // read-only check below runs.
        if (strStudentSelected.Length > 0)
        {

            LoadStudentData(strStudentSelected);
            LoadPendingDisciplineList();
            LoadAcceptedDisciplineList();
		
            // A newly selected student is always shown read-only, even if an edit or insert was in
            // progress.
            fv_main.ChangeMode(FormViewMode.ReadOnly);

            wc_students.SelectedValue = "";
            wc_students.Text = "";
            update_panel_top.Update();
            
            btn_insert.Visible = true;
            btn_insert.Enabled = true;
            update_panel_discipline.Update();
        }

        // Runs last because the steps above re-enable btn_insert; office users and past-year views
        // must end up read-only again.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0 || ph_no_delete.Visible)
        {
            DisableControls();
        }
        
        
    }

    /// <summary>
    /// Shows the chosen pending referral unless an insert is in progress, in which case the
    /// selection change is ignored so the new entry's form is not replaced.
    /// </summary>
    protected void lbox_discipline_pending_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (fv_main.CurrentMode != FormViewMode.Insert)
        {
            // Clears the accepted list's selection so only one list is selected. fv_main_DataBound
            // uses which list has a selection to decide whether the edit and delete buttons are
            // shown.
            lbox_discipline_accepted.SelectedIndex = -1;
            update_panel_discipline_records_list_accepted.Update();
		
            pStuRecNumDisc = Convert.ToInt32(lbox_discipline_pending.SelectedValue);
            LoadPendingDisciplineRecord(pStuRecNumDisc);

            btn_insert.Enabled = true;
        }

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0 || ph_no_delete.Visible)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Binds the FormView to one pending referral of the current student and fills its drop-downs
    /// with that referral's saved codes. When the ID matches no row, as with the 0 passed when the
    /// list is empty, the form binds its empty template and no lists are filled.
    /// </summary>
    protected void LoadPendingDisciplineRecord(int IncomingDisciplineReferralID)
    {

        String stThisYearIncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        // Time zone of stored DateAndTime values, read from the app settings key
        // SystemTimeZoneDefault. MySQL converts from it to the district zone for display.
        string systemTimeZoneDefault = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // A time of exactly 00:00:00 means the referral was saved with a date but no time
        // (UpdatePendingDisciplineRecord stores date-only values that way), so dTime is returned
        // empty instead of showing midnight.
        string mySelectQuery = "SELECT IncomingDisciplineReferralID AS theID "
            + ", StuRefNum "
            + ", ViolationCode "
            + ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate "
            + ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime "
            + ", Locations "
            + ", ConsequenceCode1 "
            + ", ConsequenceCode2 "
            + ", Severity "
            + ", Motivation "
            + ", IncidentLocation "
            + ", TeacherNumber "
            + ", Teacher AS ReportingPerson "
            + ", Comment "
            + ", UpdateDate "
            + "FROM " + stThisYearIncomingDisciplineReferrals + " "
            + "WHERE StuRefNum = " + pStuRefNum + " AND IncomingDisciplineReferralID = " + IncomingDisciplineReferralID + ";";


        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mySelectQuery);

        fv_main.DataSource = dt;
        fv_main.DataBind();
		
        FormViewRow fvr = fv_main.Row;

	
        // The empty-data row holds none of the named controls, so FindControl would return null;
        // the drop-downs are filled only when a record row was bound.
        if (fvr.RowType == DataControlRowType.EmptyDataRow)
        {
        }
        else
        {
            // False makes each loader read the saved codes from the incoming-referrals table,
            // keyed by IncomingDisciplineReferralID, instead of from the discipline table.
            bool accepted_record = false;
            DropDownList ddl = (DropDownList)fvr.FindControl("ddl_violations");
            int violation_code = LoadBehaviorList(ddl, IncomingDisciplineReferralID, accepted_record);
            Label lbl = (Label)fvr.FindControl("lbl_violations_data");
            // The read-only label shows the behavior text for the saved code, looked up separately
            // from the drop-down.
            lbl.Text = GetViolationStringFromCode(violation_code);
		
            DropDownList ddl_loc = (DropDownList)fvr.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_loc, IncomingDisciplineReferralID, accepted_record);

            DropDownList ddla1 = (DropDownList)fvr.FindControl("ddl_action1");
            LoadActionsList(ddla1, IncomingDisciplineReferralID, 1, accepted_record);

            DropDownList ddla2 = (DropDownList)fvr.FindControl("ddl_action2");
            LoadActionsList(ddla2, IncomingDisciplineReferralID, 2, accepted_record);

            DropDownList ddlm = (DropDownList)fvr.FindControl("ddl_motivation");
            LoadMotivationList(ddlm, IncomingDisciplineReferralID, accepted_record);

            DropDownList ddls = (DropDownList)fvr.FindControl("ddl_severity");
            LoadSeverityList(ddls, IncomingDisciplineReferralID, accepted_record);
        }

        update_panel_discipline.Update();
    }

    /// <summary>
    /// Turns a behavior code into display text by loading the combined state behavior list and
    /// local violation list, then searching it in memory. Returns an empty string when no row has
    /// that code.
    /// </summary>
    protected string GetViolationStringFromCode(int code)
    {
        String stThisYearViolations = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

        // The school year from session and the state of the first building choose which state
        // behavior table Discipline.GetBehaviorTableAndFieldNames returns.
        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String StateCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string ViolationTableName = "";
        string ViolationBehaviorCodeFieldName = "";
        string ViolationBehaviorTypeFieldName = "";
        string ViolationBehaviorCodeFullName1 = "";
        string ViolationBehaviorTypeFullName1 = "";
        string ViolationBehaviorDescriptionFieldName = "";

        Discipline.GetBehaviorTableAndFieldNames(StateCode, year, ref ViolationTableName, ref ViolationBehaviorCodeFieldName, ref ViolationBehaviorTypeFieldName,
                                                ref ViolationBehaviorCodeFullName1, ref ViolationBehaviorTypeFullName1, ref ViolationBehaviorDescriptionFieldName, "");

        // State codes are marked with '*' so they stand apart from local entries. In IA the text
        // takes the row's own StateCode column, for example "* IA - " plus the type. Code 1000 (IA
        // and other states) or 0 (WI, NE, MN) is shown without the marker.
        string mySelectQuery = "SELECT BehaviorCode AS Vvalue ";
        if (StateCode == "IA")
        {
            mySelectQuery += ", (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('* ', StateCode, ' - ', BehaviorType)) END) AS Vtext ";
        }
        else if (StateCode == "WI")
        {
            mySelectQuery += ", (CASE WHEN BehaviorCode = 0 THEN BehaviorDescription ELSE (CONCAT('*', BehaviorDescription)) END) AS Vtext ";
        }
        else if (StateCode == "NE")
        {
            mySelectQuery += ", (CASE WHEN BehaviorCode = 0 THEN BehaviorDescription ELSE (CONCAT('*', BehaviorDescription)) END) AS Vtext ";
        }
        else if (StateCode == "MN")
        {
            mySelectQuery += ", (CASE WHEN BehaviorCode = 0 THEN BehaviorDescription ELSE (CONCAT('*', BehaviorDescription)) END) AS Vtext ";
        }
        else
        {
            mySelectQuery += ", (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('*', BehaviorType)) END) AS Vtext ";
        }
        // Local violations from this building's Violations table are appended with UNION. Entries
        // with an empty name are left out, so they can never be found here.
        mySelectQuery += "FROM " + ViolationTableName + " " + "UNION SELECT ViolationNumber AS Vvalue , Violation AS Vtext FROM " + stThisYearViolations + " WHERE Violation <> ''; ";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mySelectQuery);

        // DataTable.Select compares the value column with the code as text: code 12 becomes
        // Vvalue='12'. If both the state and local lists hold that code, the first row returned
        // wins.
        string filter = "Vvalue='" + code.ToString() + "'";
        DataRow[] foundRows;
        foundRows = dt.Select(filter);

        if (foundRows.Length == 0)
        {
            return "";
        }
        else
        {
            return foundRows[0]["Vtext"].ToString();
        }
    }

    /// <summary>
    /// Fills a violation drop-down with a "Not Specified" entry of value 0 followed by the local
    /// violations, then selects the referral's saved code. It returns that code, or 0 when the
    /// referral has no row.
    /// </summary>
    protected int LoadViolationList(DropDownList ddl, int IncomingDisciplineReferralID)
    {
        String stThisYearViolations = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        String stThisYearIncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");

        int violation_code = 0;


        string mySelectQuery = "SELECT 0 AS Vvalue , 'Not Specified' AS Vtext "
                             + "UNION SELECT ViolationNumber AS Vvalue , Violation AS Vtext FROM " + stThisYearViolations + " WHERE Violation <> '';";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mySelectQuery);
        ddl.DataTextField = "Vtext";
        ddl.DataValueField = "Vvalue";
        ddl.DataSource = dt;
        ddl.DataBind();


        // The StuRefNum condition also confines the lookup to the current student, so a referral
        // ID belonging to another student matches nothing.
        string st2 = "SELECT ViolationCode FROM " + stThisYearIncomingDisciplineReferrals + " "
                   + "WHERE StuRefNum = " + pStuRefNum + " AND IncomingDisciplineReferralID = " + IncomingDisciplineReferralID + ";";
        DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(st2);

        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                // Field<Int16> expects the column to arrive as a 16-bit integer. Each matching
                // item is marked Selected, and the code of the last row read is returned.
                violation_code = dt2.Rows[i].Field<Int16>("ViolationCode");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == violation_code)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
        return violation_code;
    }

    /// <summary>
    /// Fills the behavior drop-down with state codes and local violations, selects the saved code
    /// of the given record, and returns that code (0 when the record has no row). accepted_record
    /// chooses whether the saved code comes from the accepted discipline table (AutoSequenceID) or
    /// the incoming-referrals table (IncomingDisciplineReferralID).
    /// </summary>
    protected int LoadBehaviorList(DropDownList ddl, int IncomingDisciplineReferralID, bool accepted_record)
    {
        String stThisYearViolations = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        String stThisYearIncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        String stThisYearDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        int client_num = Lic_Specs.GetClientNumAsLong();

        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String StateCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string ViolationTableName = "";
        string ViolationBehaviorCodeFieldName = "";
        string ViolationBehaviorTypeFieldName = "";
        string ViolationBehaviorCodeFullName1 = "";
        string ViolationBehaviorTypeFullName1 = "";
        string ViolationBehaviorDescriptionFieldName = "";

        Discipline.GetBehaviorTableAndFieldNames(StateCode, year, ref ViolationTableName, ref ViolationBehaviorCodeFieldName, ref ViolationBehaviorTypeFieldName,
                                                ref ViolationBehaviorCodeFullName1, ref ViolationBehaviorTypeFullName1, ref ViolationBehaviorDescriptionFieldName, "");

        int violation_code = 0;

        string myQuery1 = "";
        string myQuery2 = "";
        // For the local-lists-only client, myQuery1 is left without its SELECT part. This is
        // harmless because every use of myQuery1 below is guarded by the same client check.
        if (client_num != kLocalListsOnlyClientNumber)
        {
            myQuery1 = "SELECT BehaviorCode AS Vvalue ";
        }
        // Text formatting per state matches GetViolationStringFromCode, so the drop-down and the
        // read-only label show the same wording.
        if (StateCode == "IA")
        {
            myQuery1 += ", (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('* ', StateCode, ' - ', BehaviorType)) END) AS Vtext ";
        }
        else if (StateCode == "WI")
        {
            myQuery1 += ", (CASE WHEN BehaviorCode = 0 THEN BehaviorDescription ELSE (CONCAT('*', BehaviorDescription)) END) AS Vtext ";
        }
        else if (StateCode == "NE" && client_num != kLocalListsOnlyClientNumber)
        {
            myQuery1 += ", (CASE WHEN BehaviorCode = 0 THEN BehaviorDescription ELSE (CONCAT('*', BehaviorDescription)) END) AS Vtext ";
        }
        else if (StateCode == "MN")
        {
            myQuery1 += ", (CASE WHEN BehaviorCode = 0 THEN BehaviorDescription ELSE (CONCAT('*', BehaviorDescription)) END) AS Vtext ";
        }
        else if (client_num != kLocalListsOnlyClientNumber)
        {
            myQuery1 += ", (CASE WHEN BehaviorCode = 1000 THEN BehaviorType ELSE (CONCAT('*', BehaviorType)) END) AS Vtext ";
        }

        // The flag only sets which part of the UNION is written first: local violations first when
        // inverted, state behaviors first otherwise. Both forms return the same entries unless the
        // client is local-lists-only, where only the local part is queried.
        if (Discipline.IsInvertedBehaviorsAndActionsClient(year))
        {
            myQuery2 = "SELECT ViolationNumber AS Vvalue , Violation AS Vtext FROM " + stThisYearViolations + " WHERE Violation <> '' ";

            if (client_num != kLocalListsOnlyClientNumber)
            {
                // ViolationBehaviorDescriptionFieldName, as returned by
                // GetBehaviorTableAndFieldNames, is appended straight after the table name.
                myQuery2 += " UNION " + myQuery1 + "FROM " + ViolationTableName + " " + ViolationBehaviorDescriptionFieldName;
            }
            myQuery2 += ";";
        }
        else
        {
            if (client_num != kLocalListsOnlyClientNumber)
            {
                myQuery2 = myQuery1 + " FROM " + ViolationTableName + " " + ViolationBehaviorDescriptionFieldName + " UNION ";
            }
            // Local violations are always included, so even the local-lists-only client gets a
            // list.
            myQuery2 += "SELECT ViolationNumber AS Vvalue , Violation AS Vtext FROM " + stThisYearViolations + " WHERE Violation <> '';";
        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(myQuery2);
        ddl.DataTextField = "Vtext";
        ddl.DataValueField = "Vvalue";
        ddl.DataSource = dt;
        ddl.DataBind();


        string st2 = "";
        // Accepted records key on AutoSequenceID in the discipline table, and pending ones on
        // IncomingDisciplineReferralID in the incoming table. Both are also limited to the current
        // student.
        if (accepted_record)
        {
            st2 = "SELECT ViolationCode FROM " + stThisYearDiscipline + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + IncomingDisciplineReferralID + ";";
        }
        else
        {
            st2 = "SELECT ViolationCode FROM " + stThisYearIncomingDisciplineReferrals + " WHERE StuRefNum = " + pStuRefNum + " AND IncomingDisciplineReferralID = " + IncomingDisciplineReferralID + ";";
        }
        DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(st2);

        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                violation_code = dt2.Rows[i].Field<Int16>("ViolationCode");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == violation_code)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
        else
        {
            // No saved row, as for a new entry where the ID is -1, asks the list to select the
            // item whose value equals the state code string.
            ddl.SelectedValue = StateCode;
        }
        return violation_code;
    }

    /// <summary>
    /// Fills the incident-location drop-down from the state-specific locations table only (there is
    /// no local list) and selects the saved location of the given pending or accepted record.
    /// </summary>
    protected void LoadIncidentLocationList(DropDownList ddl, int IncomingDisciplineReferralID, bool accepted_record)
    {
        String stThisYearIncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        String stThisYearDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String StateCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string LocationsTableName = "";
        string LocationsCodeFieldName = "";
        string LocationsTextFieldName = "";

        // Table and column names depend on the state and school year, so the query below aliases
        // them to dvalue and dtext to keep the binding fixed.
        Discipline.GetLocationsTableAndFieldNames(StateCode, year, ref LocationsTableName, ref LocationsCodeFieldName, ref LocationsTextFieldName);

        string myQuery2 = "SELECT " + LocationsCodeFieldName + " AS dvalue , " + LocationsTextFieldName + " AS dtext FROM " + LocationsTableName + ";";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(myQuery2);
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();


        string st2 = "";
        if (accepted_record)
        {
            st2 = "SELECT IncidentLocation FROM " + stThisYearDiscipline + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + IncomingDisciplineReferralID + ";";
        }
        else
        {
            st2 = "SELECT IncidentLocation FROM " + stThisYearIncomingDisciplineReferrals + " WHERE StuRefNum = " + pStuRefNum + " AND IncomingDisciplineReferralID = " + IncomingDisciplineReferralID + ";";
        }
        DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(st2);
        int incident_location = 0;
        // With no saved row, nothing is preselected and the drop-down shows its first item.
        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                incident_location = dt2.Rows[i].Field<Int16>("IncidentLocation");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == incident_location)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Starts a new referral: the form switches to insert mode, the insert button hides until the
    /// entry is saved or cancelled, and the pending selection is cleared through the kSelectNothing
    /// sentinel.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        fv_main.ChangeMode(FormViewMode.Insert);

        btn_insert.Visible = false;
        HighlightRecordFromDisciplineList(kSelectNothing);

        update_panel_student_info.Update();
    }

    protected string CurrDateTime()
    {
        System.DateTime serverDateTime = DateTime.Now;
        // Converts the server's local time to the district zone; for example, a server one hour
        // behind the district shows 10:00 as 11:00.
        System.DateTime current_dt = TimeZoneInfo.ConvertTime(serverDateTime, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        return current_dt.ToShortDateString() + " " + current_dt.ToShortTimeString();
    }

    /// <summary>
    /// Returns the server's own date without converting it to the district zone, so near midnight
    /// it can fall on a different day than CurrTime and CurrDateTime.
    /// </summary>
    protected string CurrDate()
    {
        DateTime serverDateTime = DateTime.Now;
        return serverDateTime.ToShortDateString();
    }

    protected string CurrTime()
    {
        System.DateTime serverDateTime = DateTime.Now;
        System.DateTime current_dt = TimeZoneInfo.ConvertTime(serverDateTime, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        // Returned in 24-hour form, for example "14:05", which matches the HH:mm format used for
        // dTime.
        return current_dt.ToString("HH:mm");
    }

    protected string CurrStudent()
    {
        return pStuRefNum;
    }

    /// <summary>
    /// Requires a CurrentUserSettings object under currUserObject in the session.
    /// </summary>
    protected string CurrUserName()
    {
        CurrentUserSettings currUserObject = (CurrentUserSettings)Session["currUserObject"];
        return currUserObject.UserName;
    }

    /// <summary>
    /// The teacher name comes from session; UpdatePendingDisciplineRecord and
    /// LoadAcceptedDisciplineList pass it through StringCleaner before putting it in SQL.
    /// </summary>
    protected string CurrTeacherName()
    {
        return Session["TeacherName"].ToString();
    }

    /// <summary>
    /// Any mode other than ReadOnly hides the insert button, so a second insert cannot be started
    /// while editing or inserting.
    /// </summary>
    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
        }
    }

    /// <summary>
    /// Returns false for WI, NE and MN and true for every other state. fv_main_DataBound uses the
    /// result to show or hide the severity and motivation sections.
    /// </summary>
    protected bool IsPbisDisciplineState(string state)
    {
        bool showPbisAndSeverityFields = true;
        if (state == "WI" || state == "NE" || state == "MN")
        {
            showPbisAndSeverityFields = false;
        }
        return showPbisAndSeverityFields;
    }
  
    /// <summary>
    /// Runs after the FormView binds: it shows or hides optional sections, refills every drop-down
    /// keyed by the record number held in the hidden txt_recordnumber box, and sets edit and delete
    /// button visibility from whichever list has a selection.
    /// </summary>
    protected void fv_main_DataBound(object sender, EventArgs e)
    {
        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        FormViewRow fvr = fv_main.Row;

        string StateCode = Lic_Specs.CurrentBuildingSpecs().lic_State;
        string buildingnum = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
        // The preference is looked up under the session year plus 1. The key is the building
        // number padded to three digits plus a fixed suffix, so building 7 reads
        // "007Discipline_OptionalField_Severity"; a missing preference defaults to "false".
        int preferenceYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        MySqlConnection myConnection1 = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        bool isShowOptionalBehaviorSettings = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(Convert.ToInt16(preferenceYear), -1, buildingnum.PadLeft(3, '0') + "Discipline_OptionalField_Severity", "false", myConnection1));


        // Empty-data rows hold none of these placeholders or lists, so they are skipped.
        if (fvr.RowType == DataControlRowType.EmptyDataRow)
        {

        }
        else
        {
            bool accepted_record = false;
            PlaceHolder ph_incident = (PlaceHolder)fvr.FindControl("ph_incident_location");
            ph_incident.Visible = true;
            PlaceHolder ph_severity = (PlaceHolder)fvr.FindControl("ph_severity");
            // Severity shows in any state outside WI, NE and MN, or anywhere the optional severity
            // preference is on. Motivation depends on the state alone.
            ph_severity.Visible = IsPbisDisciplineState(StateCode) || isShowOptionalBehaviorSettings;
            PlaceHolder ph_motivation = (PlaceHolder)fvr.FindControl("ph_motivation");
            ph_motivation.Visible = IsPbisDisciplineState(StateCode);

            // An empty record number, as in insert mode, becomes -1. That ID matches no saved row,
            // so the drop-downs load with nothing preselected.
            string strRecordNumber = ((TextBox)fvr.FindControl("txt_recordnumber")).Text;
            int record_num = -1;
            if (strRecordNumber.Length > 0)
            {
                record_num = Convert.ToInt32(strRecordNumber);
            }

            DropDownList ddlv = (DropDownList)fvr.FindControl("ddl_violations");
            // accepted_record is false here, so these loads read the incoming-referrals table.
            // LoadAcceptedDisciplineRecord refills the lists afterward with the accepted flag set.
            LoadBehaviorList(ddlv, record_num, accepted_record);

            DropDownList ddlloc = (DropDownList)fvr.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddlloc, record_num, accepted_record);

            DropDownList ddla1 = (DropDownList)fvr.FindControl("ddl_action1");
            LoadActionsList(ddla1, record_num, 1, accepted_record);

            DropDownList ddla2 = (DropDownList)fvr.FindControl("ddl_action2");
            LoadActionsList(ddla2, record_num, 2, accepted_record);

            DropDownList ddlm = (DropDownList)fvr.FindControl("ddl_motivation");
            LoadMotivationList(ddlm, record_num, accepted_record);

            DropDownList ddls = (DropDownList)fvr.FindControl("ddl_severity");
            LoadSeverityList(ddls, record_num, accepted_record);

            Button btnE = (Button)fvr.FindControl("btn_edit");
            Button btn = (Button)fvr.FindControl("btn_delete");
            
            // Accepted records hide edit and delete, and pending ones show them. The pending check
            // runs second, so it wins if both lists somehow hold a selection; with neither
            // selected, the template's own visibility stays.
            if (lbox_discipline_accepted.SelectedIndex >= 0)
            {
                if (btnE != null)
                {
                    btnE.Visible = false;
                }
                if (btn != null)
                {
                    btn.Visible = false;
                }
            }

            if (lbox_discipline_pending.SelectedIndex >= 0)
            {
                if (btnE != null)
                {
                    btnE.Visible = true;
                }
                if (btn != null)
                {
                    btn.Visible = true;
                }
            }

            if (btn != null)
            {
                // The client-side confirm returns false when the user cancels, which stops the
                // button's postback, so no delete command reaches the server.
                btn.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }
        }
    }

    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        update_panel_discipline.Update();
    }

    /// <summary>
    /// Handles the form's command buttons by CommandName. The record number comes from
    /// txt_recordnumber, and Convert.ToInt32 throws a FormatException if that box is empty.
    /// </summary>
    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        int recordnumber = Convert.ToInt32(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);

        int new_record_num = 0;
        switch (e.CommandName)
        {
            // Edit mode is set before the record is rebound, so the bind uses the edit template.
            case "EditData":

                fv_main.ChangeMode(FormViewMode.Edit);

                btn_insert.Visible = true;
                btn_insert.Enabled = true;
                LoadPendingDisciplineRecord(recordnumber);
                break;
            // Deleting reloads both lists and the next pending record inside
            // DeletePendingDisciplineRecord.
            case "DeleteData":

                DeletePendingDisciplineRecord(recordnumber);

                btn_insert.Visible = true;
                btn_insert.Enabled = true;
                break;
            // An existing record is saved and shown again read-only.
            // HighlightRecordFromDisciplineList then selects the returned ID in the pending list.
            case "UpdateEdit":

                new_record_num = UpdatePendingDisciplineRecord(recordnumber);

                fv_main.ChangeMode(FormViewMode.ReadOnly);

                // should only be rendered with readonly mode but just in case
                btn_insert.Visible = true;
                btn_insert.Enabled = true;

                LoadPendingDisciplineRecord(recordnumber);
                HighlightRecordFromDisciplineList(new_record_num);
                break;
            // Cancelling an edit discards the changes by reloading the record that is selected in
            // the pending list.
            case "CancelEdit":

                fv_main.ChangeMode(FormViewMode.ReadOnly);
			
                // should only be rendered with readonly mode but just in case
                btn_insert.Visible = true;
                btn_insert.Enabled = true;
      
                pStuRecNumDisc = Convert.ToInt32(lbox_discipline_pending.SelectedValue);
                LoadPendingDisciplineRecord(pStuRecNumDisc);
                break;

            case "UpdateInsert":

                // For a new entry, recordnumber is 0 or less, which makes
                // UpdatePendingDisciplineRecord insert; it returns the new row's ID.
                new_record_num = UpdatePendingDisciplineRecord(recordnumber);

                fv_main.ChangeMode(FormViewMode.ReadOnly);
			
	
                // should only be rendered with readonly mode but just in case
                btn_insert.Visible = true;
                btn_insert.Enabled = true;

                // UpdatePendingDisciplineRecord has already selected the new ID in the pending
                // list, so that selection is loaded here.
                LoadPendingDisciplineRecord(Convert.ToInt32(lbox_discipline_pending.SelectedValue));
                HighlightRecordFromDisciplineList(new_record_num);
                break;
            // Cancelling an insert goes back to the first pending referral; with none, the form is
            // rebound with the unsaved record number, which shows the empty template.
            case "CancelInsert":

                fv_main.ChangeMode(FormViewMode.ReadOnly);

                btn_insert.Visible = true;
                btn_insert.Enabled = true;

                if (lbox_discipline_pending.Items.Count > 0)
                {
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    pStuRecNumDisc = Convert.ToInt32(lbox_discipline_pending.SelectedValue);
                    LoadPendingDisciplineRecord(pStuRecNumDisc);
                }
                else
                {
                    LoadPendingDisciplineRecord(recordnumber);
                }
                break;
        }
    }

    /// <summary>
    /// Deletes one pending referral of the current student, then reloads both lists. Reloading the
    /// pending list selects and shows its first remaining item.
    /// </summary>
    protected void DeletePendingDisciplineRecord(int IncomingDisciplineReferralID)
    {
        String stThisYearIncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");

        // StuRefNum is part of the WHERE clause, so an ID belonging to another student deletes
        // nothing.
        string st1 = "DELETE FROM " + stThisYearIncomingDisciplineReferrals + " WHERE StuRefNum = " + pStuRefNum + " AND IncomingDisciplineReferralID = " + IncomingDisciplineReferralID + ";";
        TelmeLio.DataAccess.RunNonQueryTransaction(st1);

        LoadPendingDisciplineList();
        LoadAcceptedDisciplineList();

        // reload the next record after delete
        if (lbox_discipline_pending.Items.Count > 0)
        {
            // Loads the pending list's current selection (its first item after the reload) again;
            // an empty list leaves the form as the reload left it.
            LoadPendingDisciplineRecord(Convert.ToInt32(lbox_discipline_pending.SelectedValue));
        }

        update_panel_discipline.Update();
    }

    /// <summary>
    /// Saves the form as a pending referral: an ID of 0 or less inserts a new row and sends the
    /// notification email, and any other ID updates that row. Afterward it reloads the lists,
    /// selects the saved record, and returns its ID.
    /// </summary>
    protected int UpdatePendingDisciplineRecord(int IncomingDisciplineReferralID)
    {
        String stThisYearIncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");

        int teacher_num = Gradebook.GetCurrentTeacherNum();
        // Free-text values go through StringCleaner before being placed in the SQL below; the
        // drop-down values are parsed to int first.
        string complete_teacher_name = Common_thread_safe.StringCleaner(CurrTeacherName());

        TextBox txt_date = (TextBox)fv_main.Row.FindControl("txt_date");
        TextBox txt_time = (TextBox)fv_main.Row.FindControl("txt_time");
        string st_location_by = ((TextBox)fv_main.Row.FindControl("txt_location_by")).Text;
        st_location_by = Common_thread_safe.StringCleaner(st_location_by);
        DropDownList ddl_violations = (DropDownList)fv_main.Row.FindControl("ddl_violations");
        // Values of the selected items are parsed to int and back, so a non-numeric value throws a
        // FormatException here, before any SQL runs.
        string st_violation_code = Convert.ToInt32(ddl_violations.SelectedValue).ToString();
        string violation_str = ddl_violations.SelectedItem.Text;
        string st_action1 = Convert.ToInt32(((DropDownList)fv_main.Row.FindControl("ddl_action1")).SelectedValue).ToString();
        string st_action2 = Convert.ToInt32(((DropDownList)fv_main.Row.FindControl("ddl_action2")).SelectedValue).ToString();
        string st_severity = Convert.ToInt32(((DropDownList)fv_main.Row.FindControl("ddl_severity")).SelectedValue).ToString();
        string st_motivation = Convert.ToInt32(((DropDownList)fv_main.Row.FindControl("ddl_motivation")).SelectedValue).ToString();


		TextBox txt_comment = (TextBox)fv_main.Row.FindControl("txt_comment");
		string comment_text = txt_comment.Text;
		
		// Only the cleaned copy goes into SQL. The email receives the raw txt_comment.Text.
		comment_text = Common_thread_safe.StringCleaner(comment_text);
		
        DropDownList ddl_loc = (DropDownList)fv_main.Row.FindControl("ddl_incident_location");
		string inc_loc_num = Convert.ToInt32(ddl_loc.SelectedValue).ToString();
        string inc_loc_str = ddl_loc.SelectedItem.Text;

        string st_date = txt_date.Text;
        string NewDateTimeString = "";
        string strTime = txt_time.Text;

        strTime = strTime.Trim();
        String StringTime = "";
        // Three cases for DateAndTime: no date gives SQL NULL, date only gives a quoted date with
        // a zero time, and date plus time gives a quoted date and time converted to server time.
        if (st_date != "")
        {
            NewDateTimeString = st_date;
            if (strTime != "")
            {
                // The typed time is normalized to 24-hour form, so "2:15 PM" becomes "14:15:00",
                // then joined to the date text.
                DateTime dtTime = Convert.ToDateTime(strTime);
                String DateTime24Hr = dtTime.ToString("HH:mm:ss");
                NewDateTimeString = NewDateTimeString + " " + DateTime24Hr;
                // The user's time is in the district zone; it is converted to the server's local
                // zone so stored values agree with the CONVERT_TZ display in
                // LoadPendingDisciplineRecord.
                String SqlString = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(NewDateTimeString), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());


                NewDateTimeString = "'" + Common_thread_safe.ReformatDateTimeForMySQL(SqlString) + "'";
            }
            else
            {
                // A date with no time is saved with a midnight time, which the load query then
                // shows as an empty time.
                NewDateTimeString = "'" + Common_thread_safe.ReformatDateForMySQL(NewDateTimeString) + "'";
            }
        }
        else
        {
            // The unquoted word NULL is put straight into the SQL.
            NewDateTimeString = "NULL";
        }

        // UpdateDate as it was when the form was rendered; it is compared with the stored value
        // when the concurrency check runs.
        string st_update_date = ((TextBox)fv_main.Row.FindControl("txt_update_date")).Text;

        if (IncomingDisciplineReferralID <= 0)
        {
            // Do an INSERT command in database
            int lastCreated = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + stThisYearIncomingDisciplineReferrals + " (StuRefNum, ViolationCode, DateAndTime, IncidentLocation , Locations, ConsequenceCode1, ConsequenceCode2, Severity, Motivation, TeacherNumber , Teacher , Comment, UpdateDate) "
                                                                       + " VALUES (" + pStuRefNum + " , " + st_violation_code + " , " + NewDateTimeString + " , " + inc_loc_num + " , '" + st_location_by + "' , " + st_action1 + " , " + st_action2 + " , " + st_severity + " , " + st_motivation + " , " + teacher_num + " , '" + complete_teacher_name + "' , '" + comment_text + "' , NOW()); ");

            // The identity returned by the insert replaces the non-positive ID, so the email link
            // and the list selection below use the new row.
            IncomingDisciplineReferralID = lastCreated;
            // Notification goes only to new referrals; LoadUsersEmailList catches its own errors,
            // so a mail failure does not undo the insert.
            LoadUsersEmailList(st_date, strTime, complete_teacher_name, violation_str, inc_loc_str, txt_comment.Text, IncomingDisciplineReferralID);
        }
        else
        {
            if (concurrency_check_flag != 0)
            {
                // Reads the stored UpdateDate fresh from the database; Rows[0] assumes the record
                // still exists.
                string st_check_update_date = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + stThisYearIncomingDisciplineReferrals + " WHERE StuRefNum = " + pStuRefNum + " AND IncomingDisciplineReferralID = " + IncomingDisciplineReferralID + ";").Rows[0]["UpdateDate"].ToString();
                // Different text means the row was saved again after this form was rendered. The
                // user is alerted and the stored values are reloaded, and the UPDATE below still
                // runs afterward.
                if (st_update_date.CompareTo(st_check_update_date) != 0)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
                            "concurrencyScript",
                            "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    LoadPendingDisciplineRecord(IncomingDisciplineReferralID);
                }
            }
		
            // Every field is overwritten and UpdateDate is set to NOW(), which also resets the
            // value used by the concurrency comparison.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + stThisYearIncomingDisciplineReferrals + " SET ViolationCode = " + st_violation_code
                + ", DateAndTime = " + NewDateTimeString + ", IncidentLocation = " + inc_loc_num + ", Locations = '" + st_location_by
                + "', ConsequenceCode1 = " + st_action1 + ", ConsequenceCode2 = " + st_action2 + ", Severity = " + st_severity + ", Motivation = " + st_motivation + ", TeacherNumber = " + teacher_num + ", Teacher = '" + complete_teacher_name
                + "', Comment = '" + comment_text + "'"
                + ", UpdateDate = NOW() WHERE StuRefNum = " + pStuRefNum + " AND IncomingDisciplineReferralID = " + IncomingDisciplineReferralID + ";");
        }

        // Do this just in case values are updated by someone else, so the current view will show updated values from DB

        LoadPendingDisciplineList();
        // Both lists are reloaded so they show current database values, including changes made by
        // other users.
        LoadAcceptedDisciplineList();

        // make sure to select the new record
        lbox_discipline_pending.SelectedIndex = lbox_discipline_pending.Items.Count - 1;
        // The pending list is sorted by date, so the saved record is not necessarily last. The
        // loop starts from the last index and moves to the saved ID if found: with IDs 4, 9 and 12
        // listed and ID 9 saved, index 1 is selected.
        for (Int16 ii = 0; ii < lbox_discipline_pending.Items.Count; ii++)
        {
            if (Convert.ToInt32(lbox_discipline_pending.Items[ii].Value) == IncomingDisciplineReferralID)
            {
                lbox_discipline_pending.SelectedIndex = ii;
                break;
            }
        }

        LoadPendingDisciplineRecord(Convert.ToInt32(lbox_discipline_pending.SelectedValue));

        update_panel_discipline.Update();

        return IncomingDisciplineReferralID;
    }

    /// <summary>
    /// Emails a new-referral notice to the admin users chosen in admin settings and writes the
    /// attempt to the external communication log. Any exception, from the queries or from sending,
    /// is caught and written to the general error log.
    /// </summary>
    protected void LoadUsersEmailList(string Date, string Time, string teacher_name,
	string Problem_Behavior, string Incident_Location, string comment, int IncomingDisciplineReferralID)
    {
        // Users and their per-building privilege columns are read from the privs table.
        string tablename = "privs";
        String stThisYearStudents = SqlTableDefinitions.GetAYearTablename("Students");

        try
        {
            DataTable dt = Common.LoadAdminSettings();
            // only send if incoming from email is set in admin settings
            if (dt.Rows[0]["SendFromEmailAddress"] != DBNull.Value)
            {
                // The sender address must be present and pass IsValidEmailAddress; otherwise
                // nothing is sent or logged.
                string email_from = dt.Rows[0]["SendFromEmailAddress"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(email_from))
                {
                    // AlertDisciplineEmails holds user record numbers, placed straight into the IN
                    // (...) list below; an empty value means no one is notified.
                    string email_who = dt.Rows[0]["AlertDisciplineEmails"].ToString();

                    if (email_who != "")
                    {
                        // buildingIndex is zero-based while the privilege columns are numbered
                        // from 1 with two digits, so index 0 gives "PrivBldg01_Discipline" and
                        // index 11 gives "PrivBldg12_Discipline".
                        int build_num = Convert.ToInt16(Convert.ToInt16(Session["buildingIndex"]) + 1);
                        string bldField = "PrivBldg" + string.Format("{0:00}", build_num) + "_Discipline";

                        DataTable dt_users = null;

                        // Recipients must have an email address and a discipline privilege other
                        // than NO_ACCESS for the current building.
                        string myquery = "SELECT RecordNum, Username, EmailAddress, " + bldField + " FROM " + tablename + " "
                                            + "WHERE RecordNum IN (" + email_who + ") "
                                            + "AND EmailAddress <> '' AND " + bldField + " <> '" + (int)Privs_PrivsBldgSix.NO_ACCESS + "' ORDER BY Username;";

                        dt_users = TelmeLio.DataAccess.RunSqlQuerywithDataTable(myquery);

                        if (dt_users.Rows.Count > 0)
                        {

                            System.Net.Mail.MailMessage mailMsg = new System.Net.Mail.MailMessage();

                            // Invalid addresses are skipped one by one, so a single bad entry does
                            // not block the others.
                            foreach (DataRow dr in dt_users.Rows)
                            {
                                if (Common_thread_safe.IsValidEmailAddress(dr["EmailAddress"].ToString().Trim()))
                                {
                                    mailMsg.To.Add(dr["EmailAddress"].ToString().Trim());
                                }                                   
                            }


                            // The student's first and last name are fetched for the subject and
                            // body; if the student row is missing, no mail is built.
                            string mySelectQuery2 = "SELECT StuRefNum , LastName , FirstName , CONCAT(FirstName, ' ', LastName) AS FirstLast "
                                                     + "FROM " + stThisYearStudents + " WHERE StuRefNum = " + pStuRefNum + ";";
                          
                            
                            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mySelectQuery2);

                            if (dt2.Rows.Count > 0)
                            {

                                string student_name = dt2.Rows[0]["FirstLast"].ToString();



                                // Link to the merge page, built from the site root and carrying
                                // the new referral ID as the ReferralID query value.
                                string mergeLink = PrireTia.ServerUtils.GetSiteRoot(this.Context) + "ZENRETIX/merge_discipline_referrals.aspx" + "?ReferralID=" + IncomingDisciplineReferralID.ToString();



                                mailMsg.Subject = "A New Discipline Referral was submitted for " + student_name;


                                // HTML body: a small table with student, date and time as typed,
                                // referring teacher, behavior text and location text, followed by
                                // the comment with newlines turned into <br> and the link.
                                string strPayLoad = "<Table><tr><td>" + student_name + "</td><td></td></tr><tr><td><b>Date/Time</b></td><td>" + Date + " " + Time + "</td></tr><tr><td><b>Referred By:</b></td><td>" + teacher_name
                                    + "</td></tr><tr><td><b>Problem Behavior:</b></td><td>" + Problem_Behavior + "</td></tr><tr><td><b>Incident Location:</b></td><td>" + Incident_Location + "</td></tr></table>"
                                    + "<b>Comment:</b><br>" + comment.Replace("\n", "<br>") + "<br><br><a href='" + mergeLink + "'>Click to View</a>";

                                mailMsg.Body = strPayLoad;
                                mailMsg.IsBodyHtml = true;

                                string stCommunication = "Discipline Referal Email sent by user: ";

							    // Set the REPLYTO address
							    string teacherEmail = Convert.ToString(Gradebook.GetSessionObj("TeacherEmail"));
							    // The teacher's address is added as Reply-To only when valid; the
							    // From address stays the admin sender address.
							    if (Common_thread_safe.IsValidEmailAddress(teacherEmail))
							    {
								    mailMsg.ReplyToList.Add(teacherEmail);
							    }

                                mailMsg.From = new System.Net.Mail.MailAddress(email_from);

                                mailMsg.Priority = System.Net.Mail.MailPriority.Normal;

                                // School-year label for the log: a session year Y gives "Y-Y+1".
                                string myyear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
                                string myNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                                string myName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                                string sendEmailResult = "";
                                string communicationResult = "";

                                // SendEmail reports failure through its return value and fills
                                // sendEmailResult with the reason, which goes into the log text.
                                if (Common.SendEmail(mailMsg, ref sendEmailResult))
                                {
                                    communicationResult = "Email Success";
                                }
                                else
                                {
                                    communicationResult = "Email Error:  " + sendEmailResult;
                                }

                                string st1 = "<table><tr><td><b>" + myyear + " " + myName + "(" + myNum + ") " + stCommunication + "</b>" + teacher_name + ". </td></tr>"
                                           + "<tr><td><b>From:  </b>" + email_from + "</td></tr><tr><td><b>Reply To Address:  </b>" + email_from + "</td></tr>"
                                           + "<tr><td><b>Subject:  </b>" + mailMsg.Subject + "</td></tr><tr><td><b>Body:  </b>" + strPayLoad + "</td></tr>"
                                           + "<tr><td><b>Status:  </b>" + communicationResult + "</td></tr></table>";
                                // The log entry is tagged as an email sent for a teacher
                                // discipline referral notification, with the building number
                                // padded to three digits.
                                SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)Communication_Type.Email, myNum.PadLeft(3, '0'), myyear, st1, (short)CommTypeSendingClients.TeacherDisciplineReferralNotification, teacher_name);
                            }


                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are only written to the log; the caller continues as if the email had been
            // sent.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), ex.Message);
        }


    }

    /// <summary>
    /// Rebinds the pending list for the current student according to the access level, then selects
    /// the first item and shows it, or shows the empty form when there is none.
    /// </summary>
    protected void LoadPendingDisciplineList()
    {
        String stThisYearIncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        String stThisYearViolations = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String StateCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string ViolationTableName = "";
        string ViolationBehaviorCodeFieldName = "";
        string ViolationBehaviorTypeFieldName = "";
        string ViolationBehaviorCodeFullName1 = "";
        string ViolationBehaviorTypeFullName1 = "";
        string ViolationBehaviorDescriptionFieldName = "";

        Discipline.GetBehaviorTableAndFieldNames(StateCode, year, ref ViolationTableName, ref ViolationBehaviorCodeFieldName, ref ViolationBehaviorTypeFieldName,
                                                ref ViolationBehaviorCodeFullName1, ref ViolationBehaviorTypeFullName1, ref ViolationBehaviorDescriptionFieldName, "");

        // The inner query joins state behaviors ('P' rows) and local violations ('U' rows) so each
        // referral's code can be turned into text; codes found in neither list show as "Not
        // Specified".
        string tbl_filter = "SELECT " + ViolationBehaviorCodeFieldName + " AS Vvalue, CONCAT('*', " + ViolationBehaviorTypeFieldName + ") AS Vtext ";

        int teacher_num = Gradebook.GetCurrentTeacherNum();
        string filter = "";
        // With teacher-only access, only referrals entered under this teacher's number are listed.
        // The two broader access levels list every incomplete referral of the student, and any
        // other level leaves the query empty.
        if (discipline_access == (int)Discipline.Discipline_Access.Teachers_Only_Allow_their_Records)
        {
            // Each item reads as the referral date (month/day/two-digit year) followed by the
            // behavior text in parentheses; the value is the referral ID. Only rows not yet
            // completed (Completed = 0) are pending.
            filter = "SELECT IncomingDisciplineReferralID AS theID "
           + ", CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', IFNULL(v1.Vtext, 'Not Specified'), ')') AS Violation "
           + "FROM " + stThisYearIncomingDisciplineReferrals + " v "
           + "LEFT JOIN (" + tbl_filter + ", 'P' as type FROM " + ViolationTableName + " " + ViolationBehaviorDescriptionFieldName 
           + "UNION "
           + "SELECT ViolationNumber as Vvalue , Violation as Vtext , 'U' as type FROM " + stThisYearViolations + " WHERE Violation <> '') v1 ON v.ViolationCode = v1.Vvalue "
           + "WHERE v.StuRefNum = " + pStuRefNum + " AND v.TeacherNumber = " + teacher_num + " AND v.Completed = 0 "
           + "ORDER BY DATE(v.DateAndTime) ASC;";
        }
        else if (discipline_access == (int)Discipline.Discipline_Access.All_Teachers_View_all_of_their_Students || discipline_access == (int)Discipline.Discipline_Access.Allow_Teachers_to_Enter_Manage_for_all_of_their_Students)
        {
            filter = "SELECT IncomingDisciplineReferralID AS theID "
           + ", CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', IFNULL(v1.Vtext, 'Not Specified'), ')') AS Violation "
           + "FROM " + stThisYearIncomingDisciplineReferrals + " v "
           + "LEFT JOIN (" + tbl_filter + ", 'P' as type FROM " + ViolationTableName + " " + ViolationBehaviorDescriptionFieldName 
           + "UNION "
           + "SELECT ViolationNumber as Vvalue , Violation as Vtext , 'U' as type FROM " + stThisYearViolations + " WHERE Violation <> '') v1 ON v.ViolationCode = v1.Vvalue "
           + "WHERE v.StuRefNum = " + pStuRefNum + " AND v.Completed = 0 "
           + "ORDER BY DATE(v.DateAndTime) ASC;";
        }


        DataTable dt1 = new DataTable();
        // With an empty query the list is not rebound and keeps the items it already held, while
        // dt1 stays empty, so the empty form is shown below.
        if (filter.Length > 0)
        {
            dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(filter);
            lbox_discipline_pending.DataTextField = "Violation";
            lbox_discipline_pending.DataValueField = "theID";
            lbox_discipline_pending.DataSource = dt1;
            lbox_discipline_pending.DataBind();
        }

        if (dt1.Rows.Count > 0)
        {
            lbox_discipline_pending.SelectedIndex = 0;
            if (lbox_discipline_pending.SelectedValue == "") 
            {
                lbox_discipline_pending.SelectedIndex = 0;
            }
            // pStuRecNumDisc follows the list's first item so that CancelEdit and later handlers
            // read the same record.
            pStuRecNumDisc = Convert.ToInt32(lbox_discipline_pending.SelectedValue);
            int record_id = Convert.ToInt32(dt1.Rows[0]["theID"]);
            LoadPendingDisciplineRecord(record_id);
        }
        else
        {
            // ID 0 is used to bind the form with no record, which shows its empty template.
            LoadPendingDisciplineRecord(0);
        }

        update_panel_discipline_records_list_pending.Update();
    }

    /// <summary>
    /// Returns false for database NULL and otherwise converts the value to bool, so 1 gives true
    /// and DBNull gives false.
    /// </summary>
    protected bool CheckValue(object obj)
    {
        return ((!obj.Equals(DBNull.Value)) && (Convert.ToBoolean(obj)));
    }

    /// <summary>
    /// Sets the pending list's selection from a record ID or one of the two negative sentinels. An
    /// ID not in the list leaves the current selection unchanged.
    /// </summary>
    protected void HighlightRecordFromDisciplineList(int recordID)
    {

        if (recordID == kSelectNothing)
        {
            lbox_discipline_pending.SelectedIndex = -1;
            return;
        }
        else if (recordID == kSelectFirstRecord)
        {
            // kSelectFirstRecord falls back to no selection when the list is empty, rather than
            // pointing at an index that does not exist.
            if (lbox_discipline_pending.Items.Count > 0)
            {
                lbox_discipline_pending.SelectedIndex = 0;
                return;
            }
            else
            {
                lbox_discipline_pending.SelectedIndex = -1;
                return;
            }
        }

        // Items are compared as integers, so a value such as "09" would still match ID 9.
        for (Int16 ii = 0; ii < lbox_discipline_pending.Items.Count; ii++)
        {
            if (Convert.ToInt32(lbox_discipline_pending.Items[ii].Value) == recordID)
            {
                lbox_discipline_pending.SelectedValue = Convert.ToString(recordID);
                return;
            }
        }
    }

    /// <summary>
    /// Fills one of the two action drop-downs from the state action table and the local
    /// consequences list, then selects the record's saved code. action_number 2 reads
    /// ConsequenceCode2; any other value reads ConsequenceCode1.
    /// </summary>
    protected void LoadActionsList(DropDownList ddl, int RecordNum, int action_number, bool accepted_record)
    {
        String stThisYearIncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        String stThisYearConsequences = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        String stThisYearDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // Same client and state rules as LoadBehaviorList: the local-lists-only client gets the
        // local consequences alone.
        int client_num = Lic_Specs.GetClientNumAsLong();

        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String StateCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string ResponseTableName = "";
        string ResponseCodeFieldName = "";
        string ResponseTypeFieldName = "";
        string ResponseCodeFullName1 = "";
        string ResponseTypeFullName1 = "";

        Discipline.GetActionTableAndFieldNames(StateCode, year, ref ResponseTableName, ref ResponseCodeFieldName, ref ResponseTypeFieldName,
                                                ref ResponseCodeFullName1, ref ResponseTypeFullName1, "");

        string myQuery1 = "";
        string myQuery2 = "";
        if (client_num != kLocalListsOnlyClientNumber)
        {
            myQuery1 = "SELECT ActionCode AS dvalue ";
        }
        // In IA, codes 1001 through 1006 get a double marker such as "** IA - " and other nonzero
        // codes a single one, while code 0 shows the plain type.
        if (StateCode == "IA")
        {
            myQuery1 += ", (CASE WHEN ActionCode IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('** ', StateCode, ' - ', ActionType)) WHEN ActionCode = 0 THEN ActionType ELSE (CONCAT('* ', StateCode, ' - ', ActionType)) END) AS dtext ";
        }
        else if (StateCode == "WI")
        {
            myQuery1 += ", (CASE WHEN ActionCode = 0 THEN ActionDescription ELSE (CONCAT('*', ActionDescription)) END) AS dtext ";
        }
        else if (StateCode == "NE" && client_num != kLocalListsOnlyClientNumber)
        {
            myQuery1 += ", (CASE WHEN ActionCode = 0 THEN ActionDescription ELSE (CONCAT('*', ActionDescription)) END) AS dtext ";
        }
        else if (StateCode == "MN")
        {
            myQuery1 += ", (CASE WHEN ActionCode = 0 THEN ActionDescription ELSE (CONCAT('*', ActionDescription)) END) AS dtext ";
        }
        else if (client_num != kLocalListsOnlyClientNumber)
        {
            myQuery1 += ", (CASE WHEN ActionCode = 0 THEN ActionType ELSE (CONCAT('*', ActionType)) END) AS dtext ";
        }

        // The inverted flag puts local consequences first in the UNION text; ResponseCodeFullName1
        // is appended straight after the state table name.
        if (Discipline.IsInvertedBehaviorsAndActionsClient(year))
        {
            myQuery2 = "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + stThisYearConsequences + " WHERE Consequence <> '' ";
            if (client_num != kLocalListsOnlyClientNumber)
            {
                myQuery2 += " UNION " + myQuery1 + "FROM " + ResponseTableName+ " " + ResponseCodeFullName1;
            }
        }
        else
        {
            if (client_num != kLocalListsOnlyClientNumber)
            {
                myQuery2 = myQuery1 + " FROM " + ResponseTableName+ " " + ResponseCodeFullName1 + " UNION ";
            }
            myQuery2 += "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext "
                + "FROM " + stThisYearConsequences + " WHERE Consequence <> '' ";
        }
        // The trailing ORDER BY sorts the combined rows by code value.
        myQuery2 += " ORDER BY dvalue;";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(myQuery2);
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt;
        ddl.DataBind();


        String st2 = "";
        if (accepted_record)
        {
            st2 = "SELECT ConsequenceCode1 , ConsequenceCode2 FROM " + stThisYearDiscipline + " "
                + "WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + RecordNum + ";";
        }
        else
        {
            st2 = "SELECT ConsequenceCode1 , ConsequenceCode2 FROM " + stThisYearIncomingDisciplineReferrals + " "
                + "WHERE StuRefNum = " + pStuRefNum + " AND IncomingDisciplineReferralID = " + RecordNum + ";";
        }
        DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(st2);
        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                Int16 action_code = dt2.Rows[i].Field<Int16>("ConsequenceCode1");
                // Both codes are read from the same row; the argument only chooses which one this
                // drop-down preselects.
                if (action_number == 2)
                {
                    action_code = dt2.Rows[i].Field<Int16>("ConsequenceCode2");
                }

                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == action_code)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the severity drop-down from the static severity table and selects the record's saved
    /// severity from the pending or accepted table.
    /// </summary>
    protected void LoadSeverityList(DropDownList ddl, int RecordNum, bool accepted_record)
    {
        String stThisYearIncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        String tablenameSeverity = "static_discipline_severity";
        String stThisYearDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        DataTable dt3 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SeverityCode AS dvalue , SeverityType AS dtext FROM " + tablenameSeverity + ";");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt3;
        ddl.DataBind();


        String st3 = "";
        if (accepted_record)
        {
            st3 = "SELECT Severity FROM " + stThisYearDiscipline + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + RecordNum + ";";
        }
        else
        {
            st3 = "SELECT Severity FROM " + stThisYearIncomingDisciplineReferrals + " WHERE StuRefNum = " + pStuRefNum + " AND IncomingDisciplineReferralID = " + RecordNum + ";";
        }
        DataTable dt4 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(st3);
        // With no saved row, nothing is preselected.
        if (dt4.Rows.Count > 0)
        {
            for (int i = 0; i < dt4.Rows.Count; i++)
            {
                Int16 sever_code = dt4.Rows[i].Field<Int16>("Severity");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == sever_code)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }


    }

    /// <summary>
    /// Fills the motivation drop-down from the static motivation table (the table name is spelled
    /// as it stands) and selects the record's saved motivation.
    /// </summary>
    protected void LoadMotivationList(DropDownList ddl, int RecordNum, bool accepted_record)
    {
        String stThisYearIncomingDisciplineReferrals = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        String tablenameMotivation = "static_discipline_motiviation";
        String stThisYearDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        DataTable dt5 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MotivationCode AS dvalue , MotivationType AS dtext FROM " + tablenameMotivation + "; ");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dt5;
        ddl.DataBind();
        
        String st4 = "";
        if (accepted_record)
        {
            st4 = "SELECT Motivation FROM " + stThisYearDiscipline + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + RecordNum + ";";
        }
        else
        {
            st4 = "SELECT Motivation FROM " + stThisYearIncomingDisciplineReferrals + " WHERE StuRefNum = " + pStuRefNum + " AND IncomingDisciplineReferralID = " + RecordNum + ";";
        }
        DataTable dt6 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(st4);
        if (dt6.Rows.Count > 0)
        {
            for (int i = 0; i < dt6.Rows.Count; i++)
            {
                Int16 motiv_code = dt6.Rows[i].Field<Int16>("Motivation");
                for (int j = 0; j < ddl.Items.Count; j++)
                {
                    if (Convert.ToInt16(ddl.Items[j].Value) == motiv_code)
                    {
                        ddl.Items[j].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebinds the accepted list for the current student from the discipline table, showing only
    /// finished records (IsFinished = 1) and narrowing them by the teacher's access level.
    /// </summary>
    protected void LoadAcceptedDisciplineList()
    {
        String stThisYearDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        String stThisYearViolations = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        String stThisYearAdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string teacher_name = Common_thread_safe.StringCleaner(CurrTeacherName());
        int teacher_num = Gradebook.GetCurrentTeacherNum();

        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String StateCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string ViolationTableName = "";
        string ViolationBehaviorCodeFieldName = "";
        string ViolationBehaviorTypeFieldName = "";
        string ViolationBehaviorCodeFullName1 = "";
        string ViolationBehaviorTypeFullName1 = "";
        string ViolationBehaviorDescriptionFieldName = "";

        Discipline.GetBehaviorTableAndFieldNames(StateCode, year, ref ViolationTableName, ref ViolationBehaviorCodeFieldName, ref ViolationBehaviorTypeFieldName,
                                                ref ViolationBehaviorCodeFullName1, ref ViolationBehaviorTypeFullName1, ref ViolationBehaviorDescriptionFieldName, "");

        string mySelectQuery = "SELECT " + ViolationBehaviorCodeFieldName + " AS Vvalue, CONCAT('*', " + ViolationBehaviorTypeFieldName + ") AS Vtext ";


        string filter = "";
        // Teacher-only access matches records by the ReportingPerson name and not by teacher
        // number, so the cleaned session name has to equal the stored text exactly.
        if (discipline_access == (int)Discipline.Discipline_Access.Teachers_Only_Allow_their_Records)
        {
            filter = "AND ReportingPerson = '" + teacher_name + "' ";
        }
        else if (discipline_access == (int)Discipline.Discipline_Access.All_Teachers_View_all_of_their_Students)
        {
            // This access level shows the student's records only if the student appears in the
            // session's cached list of students the teacher had; otherwise "AND 1=0" returns no
            // rows.
            DataRow[] rows = dt_StudentsTeacherHad.Select("StuRefNum = " + pStuRefNum);
            if (rows.Length == 0)
            {
                filter = "AND 1=0 ";
            }
            else
            {
                filter = "";
            }
        }
        else if (discipline_access == (int)Discipline.Discipline_Access.Allow_Teachers_to_Enter_Manage_for_all_of_their_Students)
        {
            // The manage-all level and any level not named here add no filter.
            filter = "";
        }
        else if (discipline_access == (int)Discipline.Discipline_Access.No_Teachers_View_nor_Manage)
        {
            filter = "AND 1=0 ";
        }
        // Items use the same "date (behavior)" text as the pending list, with AutoSequenceID as
        // the value that LoadAcceptedDisciplineRecord receives.
        string st1 = "SELECT AutoSequenceID AS theID "
            + ", CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', IFNULL(v1.Vtext, 'Not Specified'), ')') AS Violation "
            + "FROM " + stThisYearDiscipline + " v "
            + "LEFT JOIN (" + mySelectQuery + ", 'P' as type FROM " + ViolationTableName + " " + ViolationBehaviorDescriptionFieldName 
            + "UNION "
            + "SELECT ViolationNumber as Vvalue , Violation as Vtext , 'U' as type FROM " + stThisYearViolations + " WHERE Violation <> '') v1 ON v.ViolationCode = v1.Vvalue "
            + "WHERE v.StuRefNum = " + pStuRefNum + " AND v.IsFinished = 1 " + filter + "ORDER BY DATE(v.DateAndTime) ASC;";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(st1);
        lbox_discipline_accepted.DataTextField = "Violation";
        lbox_discipline_accepted.DataValueField = "theID";
        lbox_discipline_accepted.DataSource = dt;
        lbox_discipline_accepted.DataBind();

        update_panel_discipline_records_list_accepted.Update();
    }

    /// <summary>
    /// Binds the FormView to one finished discipline record of the current student and fills its
    /// drop-downs from that record (accepted_record is true). An unfinished record or an unknown ID
    /// binds the empty template.
    /// </summary>
    protected void LoadAcceptedDisciplineRecord(int AutoSequenceID)
    {
        String stThisYearDiscipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string systemTimeZoneDefault = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Comment1 is aliased to Comment, and the field aliases match the pending query's, so the
        // same form template displays both kinds of record.
        string mySelectQuery = "SELECT AutoSequenceID AS theID "
           + ", StuRefNum "
           + ", ReportingPerson "
           + ", ViolationCode "
           + ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate "
           + ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime "
           + ", Locations "
           + ", ConsequenceCode1 "
           + ", ConsequenceCode2 "
           + ", Severity "
           + ", Motivation "
           + ", IncidentLocation "
           + ", ReportingPerson "
           + ", Comment1 AS Comment "
           + ", UpdateDate "
           + "FROM " + stThisYearDiscipline + " "
           + "WHERE StuRefNum = " + pStuRefNum + " AND IsFinished = 1 "
           + "AND AutoSequenceID = " + AutoSequenceID + ";";
        // ReportingPerson is selected twice; the form binds by column name.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mySelectQuery);

        fv_main.DataSource = dt;
        fv_main.DataBind();
		
        FormViewRow fvr = fv_main.Row;

        if (fvr.RowType == DataControlRowType.EmptyDataRow)
        {
        }
        else
        {
            // True makes every loader read the saved codes from the discipline table by
            // AutoSequenceID.
            bool accepted_record = true;
            DropDownList ddl = (DropDownList)fvr.FindControl("ddl_violations");
            int violation_code = LoadBehaviorList(ddl, AutoSequenceID, accepted_record);
            Label lbl = (Label)fvr.FindControl("lbl_violations_data");
            lbl.Text = GetViolationStringFromCode(violation_code);

            DropDownList ddl_loc = (DropDownList)fvr.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddl_loc, AutoSequenceID, accepted_record);

            DropDownList ddla1 = (DropDownList)fvr.FindControl("ddl_action1");
            LoadActionsList(ddla1, AutoSequenceID, 1, accepted_record);

            DropDownList ddla2 = (DropDownList)fvr.FindControl("ddl_action2");
            LoadActionsList(ddla2, AutoSequenceID, 2, accepted_record);

            DropDownList ddlm = (DropDownList)fvr.FindControl("ddl_motivation");
            LoadMotivationList(ddlm, AutoSequenceID, accepted_record);

            DropDownList ddls = (DropDownList)fvr.FindControl("ddl_severity");
            LoadSeverityList(ddls, AutoSequenceID, accepted_record);

            btn_insert.Enabled = true;
        }

        update_panel_discipline.Update();
    }

    /// <summary>
    /// Shows an accepted record read-only; the pending selection is cleared first so
    /// fv_main_DataBound hides the edit and delete buttons.
    /// </summary>
    protected void lbox_discipline_accepted_SelectedIndexChanged(object sender, EventArgs e)
    {

        lbox_discipline_pending.SelectedIndex = -1;
        update_panel_discipline_records_list_pending.Update();
		
        // Read-only mode is set before binding, so an accepted record is never opened in an edit
        // or insert template.
        fv_main.ChangeMode(FormViewMode.ReadOnly);

        int record_id = Convert.ToInt32(lbox_discipline_accepted.SelectedValue);
        LoadAcceptedDisciplineRecord(record_id);	

        // Runs after the load, because LoadAcceptedDisciplineRecord enables btn_insert.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0 || ph_no_delete.Visible)
        {
            DisableControls();
        }
    }



    /// <summary>
    /// Reads the building's discipline access level from the admin info table and decides whether
    /// the all-students checkbox is shown; returns the level that Page_Load stores in
    /// discipline_access.
    /// </summary>
    protected int CheckForTeacherAccess()
    {
        String stThisYearSysInfoAdmin = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        // With no admin row, the result stays at No_Teachers_View_nor_Manage.
        int discipline_access = (int)Discipline.Discipline_Access.No_Teachers_View_nor_Manage;

        // Hidden by default; it becomes visible only under the condition below.
        ph_all_students.Visible = false;

        DataTable dt_access = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeacherViewAllDiscipline, IsAllowTeachersSelectAllStudents FROM " + stThisYearSysInfoAdmin + ";");

        if (dt_access.Rows.Count != 0)
        {
            // The stored setting is taken as the access level directly and compared with the
            // Discipline_Access values.
            discipline_access = Convert.ToInt16(dt_access.Rows[0]["IsAllowTeacherViewAllDiscipline"]);

            // Teachers can switch to all students only when the admin flag allows it and the level
            // is Allow_Teachers_to_Enter_Manage_for_all_of_their_Students.
            if (Convert.ToBoolean(dt_access.Rows[0]["IsAllowTeachersSelectAllStudents"]) && discipline_access == (int)Discipline.Discipline_Access.Allow_Teachers_to_Enter_Manage_for_all_of_their_Students)
            {
                ph_all_students.Visible = true;
            }
        }

        return discipline_access;
    }
}
