using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using PrireTia;
using MySql.Data.MySqlClient;
using RalraTo;
using BririVio;
using RalvoBex.MN.Sdk.Domain.StudentEducationOrganizationAssociation;
using System.Data;
using System.Net.NetworkInformation;
using GarlaVik;
using Google.Apis.Classroom.v1.Data;
using Telerik.Web.UI;

public partial class calendar_days : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_progress;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Label lbl_setup;
    protected Telerik.Web.UI.RadProgressBar rpb_progress;
    protected System.Web.UI.UpdatePanel update_panel_view_term_dates;
    protected System.Web.UI.WebControls.Panel pnl_view_term_dates;
    protected System.Web.UI.WebControls.Repeater rpt_term_dates;
    protected System.Web.UI.WebControls.Button btn_close_view_term_dates;
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_days;
    protected System.Web.UI.UpdatePanel update_panel_days;
    protected System.Web.UI.WebControls.Label lbl_start_date;
    protected System.Web.UI.WebControls.DropDownList ddl_start_date;
    protected System.Web.UI.WebControls.DropDownList ddl_start_date_district;
    protected System.Web.UI.WebControls.TextBox txt_start_daynumber;
    protected System.Web.UI.WebControls.TextBox txt_start_daynumber_original;
    protected System.Web.UI.WebControls.Label lbl_end_date;
    protected System.Web.UI.WebControls.DropDownList ddl_end_date;
    protected System.Web.UI.WebControls.DropDownList ddl_end_date_district;
    protected System.Web.UI.WebControls.TextBox txt_end_daynumber;
    protected System.Web.UI.WebControls.TextBox txt_end_daynumber_original;
    protected System.Web.UI.WebControls.Button btn_save;
    protected System.Web.UI.UpdatePanel up_top;
    protected System.Web.UI.WebControls.HiddenField hdn_check_progress;
    /// <summary>
    /// Sent to the browser holding the license state code that Page_Load reads on the first
    /// request.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_state;
    protected System.Web.UI.WebControls.PlaceHolder ph_building;
    protected System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected System.Web.UI.WebControls.PlaceHolder ph_building_special_days;
    protected System.Web.UI.WebControls.Label lbl_grades;
    protected System.Web.UI.WebControls.DropDownList ddl_grades;
    protected System.Web.UI.WebControls.Label lbl_no_students;
    protected System.Web.UI.UpdatePanel up_calendar;
    protected Telerik.Web.UI.RadSkinManager RadSkinManager;
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager;
    protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected Telerik.Web.UI.RadAjaxPanel RadAjaxPanel;
    protected Telerik.Web.UI.RadScheduler RadScheduler1;
    /// <summary>
    /// Bound in Page_Load to a single placeholder row so it has data to render; server code in this
    /// page only ever sets it hidden.
    /// </summary>
    protected Telerik.Web.UI.RadScheduler RadScheduler2;
    protected System.Web.UI.UpdatePanel update_panel_links;
    protected System.Web.UI.WebControls.PlaceHolder ph_view_term_dates;
    protected System.Web.UI.WebControls.LinkButton lb_view_term_dates;
    protected System.Web.UI.WebControls.PlaceHolder ph_1920_daynames;
    protected System.Web.UI.WebControls.LinkButton lb_1920_daynames;
    protected System.Web.UI.WebControls.PlaceHolder ph_fix_instructionaldaycodes;
    protected System.Web.UI.WebControls.LinkButton lb_fix_instructionaldaycodes;

    /// <summary>
    /// Highest day number of the year, kept in view state so it survives postbacks of this page. It
    /// reads as 0 until a value is stored, and Page_Load stores the database value only on the
    /// first request.
    /// </summary>
    public int pLargestDayNumber
    {
        get
        {
            // Null means nothing was stored yet, so 0 is returned instead of throwing on the cast.
            if (ViewState["pLargestDayNumber"] == null)
            {
                return 0;
            }
            else
            {
                return (int)ViewState["pLargestDayNumber"];
            }
        }
        set
        {
            ViewState["pLargestDayNumber"] = value;
        }
    }

    /// <summary>
    /// Page method polled from the browser for the state of a background job. It needs a worker
    /// already stored in session under CalendarDays_WorkerThread; if none is there, the cast gives
    /// null and reading Progress throws. Each call copies both progress values and the message into
    /// a new DoubleProgress.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static DoubleProgress GetProgress()
    {
        GarlaVik.BackgroundWorker_DoubleProgress worker = (GarlaVik.BackgroundWorker_DoubleProgress)HttpContext.Current.Session["CalendarDays_WorkerThread"];
        return new DoubleProgress { progress = worker.Progress, progressmsg = worker.ProgressMsg, progress2 = worker.Progress2 };
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        //if the user is ZENRETIX or is set as an administrator user of type 2 or 3 then they may access this app
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1 || CurrentUserSettings.GetCurrentUserSettings().AttendancePriv == 1 || CurrentUserSettings.GetCurrentUserSettings().AttendancePriv == 2)
        {
            // All setup below runs only on the first request. Later postbacks keep control state
            // from view state and rely on handlers such as ddl_grade_SelectedIndexChanged to
            // rebind the calendar.
            if (!Page.IsPostBack)
            {
                pLargestDayNumber = GetLargestDayNumberFromDB();

                ph_1920_daynames.Visible = false;

                String state = Lic_Specs.CurrentBuildingSpecs().lic_State;

                //select will tell us if we will show SS (summer school), SD (special days) or I (instructional days)
                string select = Request.QueryString["Select"];
                // Mode priority is the Select query value, then the radio list, then SD. On a
                // first request the radio list normally has no selection, so the SD default
                // applies unless the query string names a mode.
                if (select == null)
                {
                    select = rbl_select.SelectedValue;
                    //check to see if the radio button hasn't been set. If not set to the default of special days
                    if (select == "")
                    { 
                        // Setting the list as well as the local keeps the radio buttons and the
                        // loaded calendar in agreement.
                        rbl_select.SelectedValue = "SD";
                        select = "SD";
                    }
                    else
                    {
                        rbl_select.SelectedValue = select;
                    }
                }
                else
                {  
                    // A query value overrides the radio list, and it must match one of the list's
                    // values for the assignment to succeed.
                    rbl_select.SelectedValue = select;
                }

                //set the appropriate text for the header of the page and to show the appropriate elements on the page
                string GradeLevelName = "";
                // District login: every day of the year gets one label from the day table, grade
                // filtering does not apply, and the grade value is fixed to 99.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    // AttendancePriv 2 gets a read-only day panel at district level; every other
                    // allowed user gets an editable one.
                    if (CurrentUserSettings.GetCurrentUserSettings().AttendancePriv == 2)
                    {
                        pnl_days.Enabled = false;
                    }
                    else
                    {
                        pnl_days.Enabled = true;
                    }
                    ddl_start_date.CssClass = "dropdownlist"; 
                    ddl_end_date.CssClass = "dropdownlist";
                    ph_building.Visible = false; //this make sure someone doesn't try to change instructional days code without proper authorization generated from the district (superintendent/principal etc...)

                    this.Page.Title = "Calendar Days";

                    ph_view_term_dates.Visible = false;

                    // The 1920 day-names link is shown only when the session school year is 2019;
                    // otherwise it stays hidden from the earlier line.
                    if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) == 2019)
                    {
                        ph_1920_daynames.Visible = true;
                    }

                    // 99 is the same value the building branch uses as its all-grades default.
                    GradeLevelName = "99";
                }
                else
                {
                    // Building login: the day panel is always read-only and the date lists use the
                    // read-only style, while building-only options such as the term dates link are
                    // shown.
                    pnl_days.Enabled = false; ;
                    ddl_start_date.CssClass = "dropdownlist_readonly"; 
                    ddl_end_date.CssClass = "dropdownlist_readonly";
                    ph_building.Visible = true;
                    Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                    if (state != "NE" || year >= 2025) //hide instructional day codes radio button if the state is not NE or the year is greater than or equal to 2025
                    {
                        rbl_select.Items.Remove(rbl_select.Items.FindByValue("I"));
                    }

                    //see if the current building is a member of a summer school. If not hide the summer school radio button
                    string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
                    // Building number and the session SQL year decide summer-school membership,
                    // and a newly constructed MySQL connection is passed to the check.
                    string SQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
                    if (!Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(new MySqlConnection(DataAccess.ConnectionString()), buildingNumber, SQLYear))
                    {
                        rbl_select.Items.Remove(rbl_select.Items.FindByValue("SS"));
                    }

                    //show the view by term dates option
                    ph_view_term_dates.Visible = true;

                    //load the grades
                    LoadGrades();
                    // Grade priority is the GradeLevelName query value, then the grade list, then
                    // 99. LoadCalendarDays reads ddl_grades itself, so the list selection set here
                    // is what drives the grade filter.
                    GradeLevelName = Request.QueryString["GradeLevelName"];

                    if (GradeLevelName == null)
                    {
                        GradeLevelName = ddl_grades.SelectedValue;

                        if (GradeLevelName == "")
                        {
                            // The list is set first and the value read back from it, so the local
                            // always equals what the list holds.
                            ddl_grades.SelectedValue = "99";  //set the default to all grades
                            GradeLevelName = ddl_grades.SelectedValue;
                        }
                        else
                        {
                            ddl_grades.SelectedValue = GradeLevelName;
                        }
                    }
                    else
                    {
                        ddl_grades.SelectedValue = GradeLevelName;
                    }
                }

                // Save starts disabled on every first load; nothing in Page_Load turns it back on.
                btn_save.Enabled = false;

                //load the start and end date drop down lists with the days of the term
                LoadFirstLastDays();

                //load the calendar with the appropriate days
                LoadCalendarDays(select, GradeLevelName);

                //This second scheduler is used to put a grey background on the days of the week they don't want displayed
                DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS DayNumber, '2020-04-17' AS DayDateString, '' AS DayInfo;");
                // The placeholder query returns one row with DayNumber 0 and a fixed date string.
                // Its field names match those bound to RadScheduler1, so both schedulers use the
                // same column layout.
                RadScheduler2.DataSource = dt2;
                RadScheduler2.DataKeyField = "DayNumber";
                RadScheduler2.DataStartField = "DayDateString";
                RadScheduler2.DataEndField = "DayDateString";
                RadScheduler2.DataSubjectField = "DayInfo";
                RadScheduler2.DataBind();
                RadScheduler2.Visible = false; //it gets set to visible via javascript

                //Set the Telerik starting date and selected date back to what it previously was
                //First get the day number for today using the FindClosestDayNumber library method
                int currentDate;
                // Today's date is built as month/day/year with no zero padding and passed with
                // false as the second argument. The day number returned is used only when the
                // query string has no CurrentDayNumber.
                currentDate = PrireTia.Common.FindClosestDayNumber(System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString(), false);

                //Now we need to convert the day number back to a date value
                DataTable dt_dates = PrireTia.Common.LoadDays();

                if (dt_dates.Rows.Count > 0)
                {
                    // A CurrentDayNumber query value restores the calendar to a given day. It is
                    // concatenated into the DataTable filter text, so it has to be a plain number
                    // for Select to parse it.
                    string testDate = Request.QueryString["CurrentDayNumber"];
                    DataRow[] foundRows;
                    if (testDate != null)
                    {
                        foundRows = dt_dates.Select("DayNumber = " + testDate);

                        // When LoadDays has no row for the requested day, the year's whole
                        // DayNames table is searched instead, since it also provides DayNumber and
                        // DayDate.
                        if (foundRows.Length == 0)
                        {
                            //check de-queued days since they may count as instructional days
                            string DayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
                            DataTable dt_dates_dq = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DayDate FROM " + DayNames + ";");
                            foundRows = dt_dates_dq.Select("DayNumber = " + testDate);
                        }
                    }
                    else
                    {
                        // Without a query value, the calendar opens on the school day closest to
                        // today.
                        foundRows = dt_dates.Select("DayNumber = " + currentDate.ToString());
                    }

                    // The first matching row's DayDate sets both schedulers so their views stay
                    // aligned.
                    if (foundRows.Length != 0)
                    {
                        string tempDate = foundRows[0]["DayDate"].ToString();
                        RadScheduler1.SelectedDate = Convert.ToDateTime(tempDate);
                        RadScheduler2.SelectedDate = Convert.ToDateTime(tempDate);
                    }
                    else
                    {
                        // No matching day falls back to the current server time for both
                        // schedulers.
                        RadScheduler1.SelectedDate = System.DateTime.Now;
                        RadScheduler2.SelectedDate = System.DateTime.Now;
                    }
                }
                else
                {
                    // An empty LoadDays table skips the lookup entirely and uses the current
                    // server time.
                    RadScheduler1.SelectedDate = System.DateTime.Now;
                    RadScheduler2.SelectedDate = System.DateTime.Now;
                }

                hdn_state.Value = state;
                CheckSpecialAccessForInstructionalDayCodeFix();
            }
        }
        else
        {
            // Any user failing all four privilege tests is redirected on every request, postbacks
            // included.
            Response.Redirect("~/NotAuth.aspx");
        }
    }

    //this procedure loads the calendar with the appropriate days to display
    protected void LoadCalendarDays(String select, String GradeLevelName)
    {
        // Called from Page_Load on the first request and again from the grade list handler. Both
        // table names are resolved for the session's year; the admin table is requested with
        // building number 0.
        string adminTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        string dayNames = SqlTableDefinitions.GetAYearTablename("DayNames");

        //load up session variables
        LoadCalSessionVars();

        DataTable dt = new DataTable();
       
        //the following code loads the dates on the calendar, the abbreviated version is loaded as well as a pop-up version if you hover over the date.
        //we make sure to change the CSS class and pop-up format if the attendance code is set to something other than all day attendance
        if (Lic_Specs.LoggedIntoDistrict())
        {
            // One row per day from the year's DayNames table, with the admin table joined twice
            // (first day and last day) so the CASE can prefix the label. Codes map as 0 school all
            // day, 1 no school AM, 2 no school PM, 3 no school. The first-day test comes before
            // the last-day test, so a day that is both gets the first-day text, and any other code
            // falls through the CASE as NULL DayInfo.
            dt = DataAccess.RunSqlQuerywithDataTable("SELECT c.DayNumber " +
                                                            ", c.DayDate " +
                                                            ", DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDateString " +
                                                            ", c.AttCode " +
                                                            ", (CASE WHEN c.AttCode = 3 AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School - No School' WHEN c.AttCode = 3 AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School - No School' WHEN c.AttCode = 3 THEN 'No School' WHEN c.AttCode = 2 AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School - No School PM' WHEN c.AttCode = 2 AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School - No School PM' WHEN c.AttCode = 2 THEN 'No School PM' WHEN c.AttCode = 1 AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School - No School AM' WHEN c.AttCode = 1 AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School - No School AM' WHEN c.AttCode = 1 THEN 'No School AM' WHEN c.AttCode = 0 AND a1.FirstSchoolDayNumber IS NOT NULL THEN 'First Day Of School' WHEN c.AttCode = 0 AND a2.LastSchoolDayNumber IS NOT NULL THEN 'Last Day Of School' WHEN c.AttCode = 0 THEN '' END) AS DayInfo " +
                                                    "FROM " + dayNames + " c " + 
                                                    "LEFT JOIN " + adminTable + " a1 ON c.DayNumber = a1.FirstSchoolDayNumber " +
                                                    "LEFT JOIN " + adminTable + " a2 ON c.DayNumber = a2.LastSchoolDayNumber " + 
                                                    "ORDER BY DayNumber;");
            // The district page title stays the same whatever mode was passed in.
            this.Page.Title = "Calendar Days";
            // DayDateString is used as both start and end, so each row becomes a one-day
            // appointment keyed by DayNumber with the label as its subject.
            RadScheduler1.DataSource = dt;
            RadScheduler1.DataKeyField = "DayNumber";
            RadScheduler1.DataStartField = "DayDateString";
            RadScheduler1.DataEndField = "DayDateString";
            RadScheduler1.DataSubjectField = "DayInfo";
            RadScheduler1.DataBind();
        }
        else
        {
            //special days
            //note: if one of the grades has a random special day then we will show "Varies By Grade *" text. There is most likely a trivial amount of cases like this anyway and they just set a random day off for a testing day.
            if (select == "SD" || select == "I")
            {
                // The loader is chosen from ddl_grades, not from the GradeLevelName argument. 99
                // uses the all-grades loader with the mode passed through, 00 uses the
                // kindergarten loader, and any other value uses LoadSpecialDays.
                if (ddl_grades.SelectedValue == "99")
                {
                    dt = LoadSpecialDaysAllGrades(select);
                }
                else if (ddl_grades.SelectedValue == "00")
                {
                    dt = LoadSpecialDaysKindergartenGrades(select);
                }
                else
                {
                    dt = LoadSpecialDays();
                }

                if (select == "SD")
                {
                    this.Page.Title = "Special Days";
                    RadScheduler1.DataSource = dt;
                    RadScheduler1.DataKeyField = "DayNumber";
                    RadScheduler1.DataStartField = "DayDateString";
                    RadScheduler1.DataEndField = "DayDateString";
                    RadScheduler1.DataSubjectField = "DayInfo";
                    RadScheduler1.DataBind();
                }

                if (select == "I")
                {
                    // The instructional label column is filled only when the loader was given I,
                    // as LoadSpecialDaysAllGrades does for the all-grades case.
                    this.Page.Title = "Instructional Days";
                    RadScheduler1.DataSource = dt;
                    RadScheduler1.DataKeyField = "DayNumber";
                    RadScheduler1.DataStartField = "DayDateString";
                    RadScheduler1.DataEndField = "DayDateString";
                    RadScheduler1.DataSubjectField = "InstructionalDayInfo";
                    RadScheduler1.DataBind();
                }
            }

            //summer school days
            //note: if one of the grades has a random special day then we will show "Varies By Grade *" text. There is most likely a trivial amount of cases like this anyway and they just set a random day off for a testing day.
            if (select == "SS")
            {
                // Summer school uses the same three-way grade choice with its own loaders, and
                // none of them take a mode argument.
                if (ddl_grades.SelectedValue == "99")
                {
                    dt = LoadSummerSchoolDaysAllGrades();
                }
                else if (ddl_grades.SelectedValue == "00")
                {
                    dt = LoadSummerSchoolDaysKindergartenGrades();
                }
                else
                {
                    dt = LoadSummerSchoolDays();
                }
                // The bound mappings match the special-days binding, so the SS loaders must return
                // the same column names.
                this.Page.Title = "Summer School";
                RadScheduler1.DataSource = dt;
                RadScheduler1.DataKeyField = "DayNumber";
                RadScheduler1.DataStartField = "DayDateString";
                RadScheduler1.DataEndField = "DayDateString";
                RadScheduler1.DataSubjectField = "DayInfo";
                RadScheduler1.DataBind();
            }

            //we also need to auto-select the first and last days of school for this term

            int firstday = Convert.ToInt32(ddl_start_date_district.SelectedValue);
            // The district start and end lists hold the term bounds as day numbers.
            // Convert.ToInt32 throws if either list has no selected value, so LoadFirstLastDays
            // has to have filled them before this runs.
            int lastday = Convert.ToInt32(ddl_end_date_district.SelectedValue);

            DataRow[] foundRows;
            // Start is moved to the first day at or after the term start whose AttCode is not 3.
            // Example: term start 5, day 5 has AttCode 3 and day 6 has AttCode 0, so day 6 is
            // selected. The filter needs an AttCode column in the loaded table; with no match the
            // list keeps its current choice.
            foundRows = dt.Select("DayNumber >= " + firstday.ToString() + " AND AttCode <> 3", "DayNumber ASC");
            if (foundRows.Length != 0)
            {
                ddl_start_date.SelectedValue = foundRows[0]["DayNumber"].ToString();
            }

            // End uses the same rule searching backward. Example: term end 180, day 180 has
            // AttCode 3 and day 179 has AttCode 1, so 179 is selected, since only full no-school
            // days are skipped.
            foundRows = dt.Select("DayNumber <= " + lastday.ToString() + " AND AttCode <> 3", "DayNumber DESC");
            if (foundRows.Length != 0)
            {
                ddl_end_date.SelectedValue = foundRows[0]["DayNumber"].ToString();
            }
        }

        RadScheduler1.Visible = true; //it gets set to invisible via the start up procedure, so we set it to visible here

        RadScheduler2.Visible = false; //it gets set to visible via javascript


        // Both panels are refreshed explicitly so that a partial postback, such as a grade change,
        // redraws the date lists and the calendar.
        update_panel_days.Update();
        up_calendar.Update();
    }

    /// <summary>
    /// Rebinds the calendar for the newly chosen grade while keeping the mode from the radio list.
    /// Page_Load does no rebinding on postbacks, so this handler is what refreshes the view.
    /// </summary>
    protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        string select = rbl_select.SelectedValue;
        string GradeLevelName = ddl_grades.SelectedValue;
        LoadCalendarDays(select, GradeLevelName);
    }

    protected DataTable LoadSpecialDaysAllGrades(String select)
    {
        // This table name carries no year suffix; each join limits rows to the session year and
        // the current building through YearXXYY and DbBuildingNumber.
        string SysInfoSpecialAttYearTable = "SysInfo_SpecialAtt";

        string dayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
        // Both values are concatenated straight into every join condition; the building number is
        // first converted to int.
        string xxyy = HttpContext.Current.Session["currentSQLYear"].ToString();
        int db = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // The query uses one LEFT JOIN per grade group (KA, KB, KC, KD, EC, HK, KG and 01 to 12,
        // 19 in all) plus the two admin joins, so a day with no entries still appears. A missing
        // entry reads as AttCode 0 and InstructionalDayCode 1, and duplicate entries for the same
        // day, group, year and building would repeat that day's row.
        string adminTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        //convert start and end dates to day numbers
        int startDay = Convert.ToInt32(ddl_start_date_district.SelectedValue);
        int endDay = Convert.ToInt32(ddl_end_date_district.SelectedValue);

        //the following code loads the dates on the calendar, colors them by their special entries.
        DataTable dt4 = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                  "IFNULL(kb.AttCode,0) AS AttCode " +
                                                                ", IFNULL(kb.InstructionalDayCode,1) AS InstructionalDayCode " +
                                                                ", d.DayNumber AS DayNumber " +
                                                                ", d.DayDate AS DayDate " +
                                                                ", DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDateString " +
                                                                ", IFNULL(a1.FirstSchoolDayNumber, 0) AS FirstSchoolDayNumber " +
                                                                ", IFNULL(a2.LastSchoolDayNumber, 0) AS LastSchoolDayNumber " +
                                                                ", '' AS DayInfo " +
                                                                ", '' AS InstructionalDayInfo " +
                                                                ", IFNULL(ka.AttCode,0) AS KA " +
                                                                ", IFNULL(kc.AttCode,0) AS KC " +
                                                                ", IFNULL(kd.AttCode,0) AS KD " +
                                                                ", IFNULL(ec.AttCode,0) AS EC " +
                                                                ", IFNULL(hk.AttCode,0) AS HK " +
                                                                ", IFNULL(kg.AttCode,0) AS KG " +
                                                                ", IFNULL(t1.AttCode,0) AS t1 " +
                                                                ", IFNULL(t2.AttCode,0) AS t2 " +
                                                                ", IFNULL(t3.AttCode,0) AS t3 " +
                                                                ", IFNULL(t4.AttCode,0) AS t4 " +
                                                                ", IFNULL(t5.AttCode,0) AS t5 " +
                                                                ", IFNULL(t6.AttCode,0) AS t6 " +
                                                                ", IFNULL(t7.AttCode,0) AS t7 " +
                                                                ", IFNULL(t8.AttCode,0) AS t8 " +
                                                                ", IFNULL(t9.AttCode,0) AS t9 " +
                                                                ", IFNULL(t10.AttCode,0) AS t10 " +
                                                                ", IFNULL(t11.AttCode,0) AS t11 " +
                                                                ", IFNULL(t12.AttCode,0) AS t12 " +
                                                                ", IFNULL(ka.InstructionalDayCode,1) AS KA_i " +
                                                                ", IFNULL(kc.InstructionalDayCode,1) AS KC_i " +
                                                                ", IFNULL(kd.InstructionalDayCode,1) AS KD_i " +
                                                                ", IFNULL(ec.InstructionalDayCode,1) AS EC_i " +
                                                                ", IFNULL(hk.InstructionalDayCode,1) AS HK_i " +
                                                                ", IFNULL(kg.InstructionalDayCode,1) AS KG_i " +
                                                                ", IFNULL(t1.InstructionalDayCode,1) AS t1_i " +
                                                                ", IFNULL(t2.InstructionalDayCode,1) AS t2_i " +
                                                                ", IFNULL(t3.InstructionalDayCode,1) AS t3_i " +
                                                                ", IFNULL(t4.InstructionalDayCode,1) AS t4_i " +
                                                                ", IFNULL(t5.InstructionalDayCode,1) AS t5_i " +
                                                                ", IFNULL(t6.InstructionalDayCode,1) AS t6_i " +
                                                                ", IFNULL(t7.InstructionalDayCode,1) AS t7_i " +
                                                                ", IFNULL(t8.InstructionalDayCode,1) AS t8_i " +
                                                                ", IFNULL(t9.InstructionalDayCode,1) AS t9_i " +
                                                                ", IFNULL(t10.InstructionalDayCode,1) AS t10_i " +
                                                                ", IFNULL(t11.InstructionalDayCode,1) AS t11_i " +
                                                                ", IFNULL(t12.InstructionalDayCode,1) AS t12_i " +
                                                                "FROM " + dayNames + " d " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " ka ON ka.DayNumber = d.DayNumber AND ka.YearXXYY=" + xxyy + " AND ka.GradeGroup='KA' AND ka.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " kb ON kb.DayNumber = d.DayNumber AND kb.YearXXYY=" + xxyy + " AND kb.GradeGroup='KB' AND kb.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " kc ON kc.DayNumber = d.DayNumber AND kc.YearXXYY=" + xxyy + " AND kc.GradeGroup='KC' AND kc.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " kd ON kd.DayNumber = d.DayNumber AND kd.YearXXYY=" + xxyy + " AND kd.GradeGroup='KD' AND kd.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " ec ON ec.DayNumber = d.DayNumber AND ec.YearXXYY=" + xxyy + " AND ec.GradeGroup='EC' AND ec.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " hk ON hk.DayNumber = d.DayNumber AND hk.YearXXYY=" + xxyy + " AND hk.GradeGroup='HK' AND hk.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " kg ON kg.DayNumber = d.DayNumber AND kg.YearXXYY=" + xxyy + " AND kg.GradeGroup='KG' AND kg.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t1 ON t1.DayNumber = d.DayNumber AND t1.YearXXYY=" + xxyy + " AND t1.GradeGroup='01' AND t1.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t2 ON t2.DayNumber = d.DayNumber AND t2.YearXXYY=" + xxyy + " AND t2.GradeGroup='02' AND t2.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t3 ON t3.DayNumber = d.DayNumber AND t3.YearXXYY=" + xxyy + " AND t3.GradeGroup='03' AND t3.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t4 ON t4.DayNumber = d.DayNumber AND t4.YearXXYY=" + xxyy + " AND t4.GradeGroup='04' AND t4.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t5 ON t5.DayNumber = d.DayNumber AND t5.YearXXYY=" + xxyy + " AND t5.GradeGroup='05' AND t5.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t6 ON t6.DayNumber = d.DayNumber AND t6.YearXXYY=" + xxyy + " AND t6.GradeGroup='06' AND t6.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t7 ON t7.DayNumber = d.DayNumber AND t7.YearXXYY=" + xxyy + " AND t7.GradeGroup='07' AND t7.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t8 ON t8.DayNumber = d.DayNumber AND t8.YearXXYY=" + xxyy + " AND t8.GradeGroup='08' AND t8.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t9 ON t9.DayNumber = d.DayNumber AND t9.YearXXYY=" + xxyy + " AND t9.GradeGroup='09' AND t9.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t10 ON t10.DayNumber = d.DayNumber AND t10.YearXXYY=" + xxyy + " AND t10.GradeGroup='10' AND t10.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t11 ON t11.DayNumber = d.DayNumber AND t11.YearXXYY=" + xxyy + " AND t11.GradeGroup='11' AND t11.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + SysInfoSpecialAttYearTable + " t12 ON t12.DayNumber = d.DayNumber AND t12.YearXXYY=" + xxyy + " AND t12.GradeGroup='12' AND t12.DbBuildingNumber=" + db.ToString() + " " +
                                                                "LEFT JOIN " + adminTable + " a1 ON d.DayNumber = a1.FirstSchoolDayNumber " +
                                                                "LEFT JOIN " + adminTable + " a2 ON d.DayNumber = a2.LastSchoolDayNumber " +
                                                                "" + 
                                                                "ORDER BY d.DayNumber ASC;");

        //cycle through the days and add a tooltip with the info
        for (int i = 0; i < dt4.Rows.Count; i++)
        {
            // Both admin columns are 0 unless the join matched, so a value above 0 marks this row
            // as the first or last school day.
            int firstday = Convert.ToInt32(dt4.Rows[i]["FirstSchoolDayNumber"]);
            int lastday = Convert.ToInt32(dt4.Rows[i]["LastSchoolDayNumber"]);
            int currentDay = Convert.ToInt32(dt4.Rows[i]["DayNumber"]);

            if (select == "SD")
            { 
                // KB's attendance code is the reference every other group is compared to.
                int daycode = Convert.ToInt32(dt4.Rows[i]["AttCode"]);

                //loop through the classes and see if any of the cells for this day number differ
                bool hassomethingthatmatters = false;
                // Columns 9 to 26 are, in select order, the 18 AttCode values for KA, KC, KD, EC,
                // HK, KG and t1 to t12, so this range depends on the query's column order.
                // Example: KB has 0 and t3 (column 17) has 3, so the row becomes Varies By Grade
                // *.
                for (int t = 9; t <= 26; t++)
                {
                    if (daycode != Convert.ToInt32(dt4.Rows[i][t]))
                    {
                        // The first difference is enough; the loop stops after setting the label.
                        dt4.Rows[i]["DayInfo"] = "Varies By Grade *";

                        if (firstday > 0)
                        {
                            dt4.Rows[i]["DayInfo"] = "First Day Of School - Varies By Grade *";
                        }

                        // The last-day check runs after the first-day check, so a day that is both
                        // first and last ends up with the last-day text.
                        if (lastday > 0)
                        {
                            dt4.Rows[i]["DayInfo"] = "Last Day Of School - Varies By Grade *";
                        }

                        hassomethingthatmatters = true;
                        break;
                    }
                }

                //if it was all days, then write the correct text
                if (!hassomethingthatmatters)
                {
                    // All groups agree here, so the shared code picks the text: 0 school all day,
                    // 1 no school AM, 2 no school PM, 3 no school. Any other code is labeled
                    // Varies By Grade *.
                    switch (daycode)
                    {
                        case 0: //all day
                            if (((currentDay < startDay) || (currentDay > endDay)) && (select == "SS"))
                            {
                                dt4.Rows[i]["DayInfo"] = "Summer School";
                            }
                            else
                            {
                                dt4.Rows[i]["DayInfo"] = "";
                            }

                            // For code 0, first- and last-day text replaces the otherwise empty
                            // label.
                            if (firstday > 0)
                            {
                                dt4.Rows[i]["DayInfo"] = "First Day Of School";
                            }

                            if (lastday > 0)
                            {
                                dt4.Rows[i]["DayInfo"] = "Last Day Of School";
                            }
                            break;

                        case 1: //am
                            // Each case sets its plain text first, and the first-day and last-day
                            // checks then overwrite it.
                            dt4.Rows[i]["DayInfo"] = "No School AM";
                            if (firstday > 0)
                            {
                                dt4.Rows[i]["DayInfo"] = "First Day Of School - No School AM";
                            }

                            if (lastday > 0)
                            {
                                dt4.Rows[i]["DayInfo"] = "Last Day Of School - No School AM";
                            }
                            break;
                        case 2: //pm
                            dt4.Rows[i]["DayInfo"] = "No School PM";
                            if (firstday > 0)
                            {
                                dt4.Rows[i]["DayInfo"] = "First Day Of School - No School PM";
                            }

                            if (lastday > 0)
                            {
                                dt4.Rows[i]["DayInfo"] = "Last Day Of School - No School PM";
                            }
                            break;
                        case 3: //all
                            dt4.Rows[i]["DayInfo"] = "No School";
                            if (firstday > 0)
                            {
                                dt4.Rows[i]["DayInfo"] = "First Day Of School - No School";
                            }

                            if (lastday > 0)
                            {
                                dt4.Rows[i]["DayInfo"] = "Last Day Of School - No School";
                            }
                            break;
                        default:
                            // An agreed code outside 0 to 3 is still shown with the varies text.
                            dt4.Rows[i]["DayInfo"] = "Varies By Grade *";
                            if (firstday > 0)
                            {
                                dt4.Rows[i]["DayInfo"] = "First Day Of School - Varies By Grade *";
                            }

                            if (lastday > 0)
                            {
                                dt4.Rows[i]["DayInfo"] = "Last Day Of School - Varies By Grade *";
                            }
                            break;
                    }
                }
            }

            if (select == "I")
            {
                // KB's instructional code is the reference, defaulting to 1 when KB has no entry
                // for the day.
                int daycode = Convert.ToInt32(dt4.Rows[i]["InstructionalDayCode"]);

                //loop through the classes and see if any of the cells for this day number differ
                bool hassomethingthatmatters = false;
                // Columns 27 to 44 are the 18 instructional codes KA_i through t12_i, in the same
                // group order as the attendance columns. Example: a day with no entries at all has
                // every code at 1, so no difference is found and the switch writes Instructional
                // Day.
                for (int t = 27; t <= 44; t++)
                {
                    if (daycode != Convert.ToInt32(dt4.Rows[i][t]))
                    {
                        dt4.Rows[i]["InstructionalDayInfo"] = "Varies By Grade *";

                        if (firstday > 0)
                        {
                            dt4.Rows[i]["InstructionalDayInfo"] = "First Day Of School - Varies By Grade *";
                        }

                        if (lastday > 0)
                        {
                            dt4.Rows[i]["InstructionalDayInfo"] = "Last Day Of School - Varies By Grade *";
                        }

                        hassomethingthatmatters = true;
                        break;
                    }
                }

                //if it was all days, then write the correct text
                if (!hassomethingthatmatters)
                {
                    // Recognized shared codes are 0 no school, 1 instructional day, 10 split
                    // on-site/remote and 11 remote; any other code is labeled Varies By Grade *.
                    switch (daycode)
                    {
                        case 0:
                            dt4.Rows[i]["InstructionalDayInfo"] = "No School";
                            if (firstday > 0)
                            {
                                dt4.Rows[i]["InstructionalDayInfo"] = "First Day Of School - No School";
                            }
                            if (lastday > 0)
                            {
                                dt4.Rows[i]["InstructionalDayInfo"] = "Last Day Of School - No School";
                            }
                            break;

                        case 1:
                            dt4.Rows[i]["InstructionalDayInfo"] = "Instructional Day";
                            if (firstday > 0)
                            {
                                dt4.Rows[i]["InstructionalDayInfo"] = "First Day Of School - Instructional Day";
                            }
                            if (lastday > 0)
                            {
                                dt4.Rows[i]["InstructionalDayInfo"] = "Last Day Of School - Instructional Day";
                            }
                            break;

                        case 10:
                            dt4.Rows[i]["InstructionalDayInfo"] = "Split On-site/Remote Learning Day";
                            if (firstday > 0)
                            {
                                dt4.Rows[i]["InstructionalDayInfo"] = "First Day Of School - Split On-site/Remote Learning Day";
                            }
                            if (lastday > 0)
                            {
                                dt4.Rows[i]["InstructionalDayInfo"] = "Last Day Of School - Split On-site/Remote Learning Day";
                            }
                            break;

                        case 11:
                            dt4.Rows[i]["InstructionalDayInfo"] = "Remote Learning Day";
                            if (firstday > 0)
                            {
                                dt4.Rows[i]["InstructionalDayInfo"] = "First Day Of School - Remote Learning Day";
                            }
                            if (lastday > 0)
                            {
                                dt4.Rows[i]["InstructionalDayInfo"] = "Last Day Of School - Remote Learning Day";
                            }
                            break;

                        default:
                            dt4.Rows[i]["InstructionalDayInfo"] = "Varies By Grade *";
                            if (firstday > 0)
                            {
                                dt4.Rows[i]["InstructionalDayInfo"] = "First Day Of School - Varies By Grade *";
                            }
                            if (lastday > 0)
                            {
                                dt4.Rows[i]["InstructionalDayInfo"] = "Last Day Of School - Varies By Grade *";
                            }
                            break;
                    }
                }
            }
        }

        // The table is returned with labels written into its rows. LoadCalendarDays binds it and
        // also filters on its AttCode column, which holds KB's code, to pick the first and last
        // days.
        return dt4;
    }
}
