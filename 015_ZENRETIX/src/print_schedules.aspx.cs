/*
 * Builds a student schedule report for one building and one chosen term, either to print or to
 * export as CSV. The user picks students by ID range, by a hand-picked list, by grade range or by
 * advisor range, and sets term and display options. create_result_sets runs the generated SQL,
 * expands block classes and marks taken periods in a per-student grid, then adds study-hall lines
 * for free slots. It returns a Students/Schedules DataSet linked on StuRefNum, which two nested
 * repeaters render. create_export builds a flat CSV table instead, and printing stores each
 * rendered student block in a temporary table before the PDF step. Options are saved as
 * preferences on search, export and print, and are reloaded on the first visit.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

using PrireTia;
using GalmeNia;
using NorleTro;
using TelmeLio;

public partial class print_schedules : System.Web.UI.Page
{
    /// <summary>
    /// Toggled by PageHandling in print format 2: 0 means the next schedule fills the top half of a
    /// page and 1 means the bottom half. Each request gets a new page object, so rendering always
    /// starts at 0.
    /// </summary>
    private int pgtop;
    /// <summary>
    /// Label returned by ReportPeriod. create_result_sets and create_export overwrite it with the
    /// chosen term label, so this starting value only shows when neither has run in the request.
    /// </summary>
    private string strReportPeriod = "Sem 2";

    /// <summary>
    /// On the first load this sets up the panels, the rights check, the selection mode, the saved
    /// preferences and the locked email controls. On later full postbacks while logged into the
    /// district, it reloads the page by redirect.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptMan = ScriptManager.GetCurrent(this.Page);
        // Print and export are registered so that their clicks come in as full postbacks rather
        // than asynchronous partial ones. Their handlers can then replace or write the whole
        // response.
        scriptMan.RegisterPostBackControl(btn_print);
        scriptMan.RegisterPostBackControl(btn_export);
        
        // on first load, load the dropdown and listbox data
        if (!Page.IsPostBack)
        {
            // While logged into the district, only the in-district panel shows. The return skips
            // everything after it, including the rights check, the preference loading and the
            // email setup.
            if (Lic_Specs.LoggedIntoDistrict() == true)
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            else
            {
                // Building users see the normal panel and go on to the rights check and setup
                // below.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }

            // make sure the current user has the rights - redirect if they don't
            CurrentUserSettings.GetCurrentUserPriv(2);   // Module ID = 2(Schedules)

            // Grade range is the starting mode. rbl_select must be set before LoadSelect, which
            // switches on it and, for G, fills both grade lists.
            rbl_select.SelectedValue = "G";
            wc_students.Text = "";
            // LoadSelect also clears the copy address boxes, which are reset again further down.
            LoadSelect();

            // Only a warning is shown when schedule locking isn't at value 1; the page still
            // loads.
            if (ScheduleUtils.GetScheduleLockingValue() != 1)
            {
                SqlGenericFunctions.DisplayError("ScheduleLock", "Student schedules are not completely locked.  Use Schedules->Develop->Locking Options to lock schedules.", this);
            }

            // Load user settings
            ddl_term_type.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentTermType", ddl_term_type.Items[0].Value);
            // Which term list is visible depends on the term type restored just above, so this
            // runs after loading the type.
            ShowHideTermsBasedUponType();
            // Term choices are stored under the session year plus one, the same key the search,
            // export and print handlers write. The fallbacks 2, 8, 4 and 11 are the values that
            // create_result_sets maps to the first period of each term type (Sem 1, Tri 1, Qtr 1,
            // Hex 1).
            rbl_sem_selected.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentSem", "2");
            rbl_tri_selected.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentTri", "8");
            rbl_qtr_selected.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentQtr", "4");
            rbl_hex_selected.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentHex", "11");
            // Format 1 is the default: in PageHandling every schedule ends with a page break.
            rbl_printfmt.SelectedValue = PrireTia.Common.LoadPreference("Schedules_FormHeight", "1");
            // Every display option defaults to on except print-by-day.
            cb_include_study_halls.Checked = PrireTia.Common.LoadPreference("PrintSchedules_IncludeStudyHalls", true);
            cb_print_schedules_by_day.Checked = PrireTia.Common.LoadPreference("PrintSchedules_PrintSchedulesByDay", false);
            cb_include_second_advisor.Checked = PrireTia.Common.LoadPreference("PrintSchedules_IncludeAdvisor2", true);
            cb_include_contacts.Checked = PrireTia.Common.LoadPreference("PrintSchedules_IncludeContacts", true);
            cb_include_tag.Checked = PrireTia.Common.LoadPreference("PrintSchedules_IncludeTag", true);
            cb_include_days.Checked = PrireTia.Common.LoadPreference("PrintSchedules_IncludeDays", true);
            cb_show_all_teachers.Checked = PrireTia.Common.LoadPreference("PrintSchedules_ShowAllTeachers", true);

            // See if this page is being called from Edit Schedules Groups
            if (
                (Request.QueryString["esg"] != "") &
                (Request.QueryString["esg"] != null)
               )
            {
                // With esg=1 the page switches to hand-picked mode and preloads one student from
                // the StudentID and StudentName query values. Both values must be in the query
                // string.
                if (Request.QueryString.GetValues("esg").GetValue(0).ToString() == "1")
                {
                    string studentID   = Request.QueryString.GetValues("StudentID").GetValue(0).ToString();
                    string studentName = Request.QueryString.GetValues("StudentName").GetValue(0).ToString();

                    // LoadSelect in R mode empties lbox_student_sub, so the student can only be
                    // added after it runs.
                    rbl_select.SelectedValue = "R";
                    LoadSelect();

                    ListItem item = new ListItem();
                    item.Value = studentID;
                    item.Text = studentName;
                    lbox_student_sub.Items.Add(item);
                    // Adding the item to the list shows it at once as a picked student;
                    // create_result_sets later reads the list's values as the ID list.
                    lbox_student_sub.DataBind();

                }
            }

            // Email controls start locked. cb_email is unlocked by a search or by ticking include
            // contacts, and cb_email_CheckedChanged unlocks the rest.
            cb_email.Enabled = false;
            cb_email.Checked = false;
            txt_reply_to.Enabled = false;
            txt_reply_to.CssClass = "textbox_readonly";
            // The reply-to address comes back from the preference saved by btn_print_Click, while
            // the copy fields start empty.
            txt_reply_to.Text = PrireTia.Common.LoadPreference("StudentSchedule_ReplyTo", "");
            txt_cc.Enabled = false;
            txt_cc.CssClass = "textbox_readonly";
            txt_cc.Text = "";
            txt_bcc.Enabled = false;
            txt_bcc.CssClass = "textbox_readonly";
            txt_bcc.Text = "";
            cb_email_student.Enabled = false;
            cb_email_student.Checked = false;
            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            ph_email_message.Visible = false;
            // Print stays off until btn_search_Click finds at least one student.
            btn_print.Enabled = false;
        }
        else
        {
            // Callbacks are left alone; only real postbacks are checked here.
            if (!Page.IsCallback)
            {
                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    // A redirect to the raw URL throws away the posted state. It happens only when
                    // the posted event source (the form field named by postEventSourceID) is empty
                    // or belongs to a control under the main content placeholder.
                    if ((string.IsNullOrEmpty(Request.Form[postEventSourceID])) || (Request.Form[postEventSourceID].StartsWith("ctl00$ContentPlaceHolder_main$")))
                    {
                        Response.Redirect(Request.RawUrl);
                    }
                }
            }
        }
    }

    // ========================================================= //
    //  Load Grades
    // ========================================================= //
    protected void LoadGrades()
    {
        // Both lists bind to one grade table for the building. The first entry is selected in the
        // from list and the last in the to list, so the default range covers every grade.
        // GradeNumber becomes the grade_from and grade_to strings in the query builders.
        DataTable dt = NorleTro.Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

    }

    /// <summary>
    /// Changing the mode rebuilds the input area for the new mode.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        // a subbed student was just selected so remove it from the sub list
        ListItem item = new ListItem();
        // A ListItem equals another when both Value and Text match. An item rebuilt from the
        // selection therefore removes that entry, so clicking a picked student drops it from the
        // list.
        item.Value = lbox_student_sub.SelectedItem.Value;
        item.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(item);

    }


    /// <summary>
    /// Shows the input block for the chosen mode: S for sequential IDs, R for picked students, G
    /// for grades and A for advisors. It also resets that mode's inputs and sets the data panel
    /// height. The copy fields are cleared for every mode, but only R shows them; any other value
    /// changes nothing else.
    /// </summary>
    protected void LoadSelect()
    {
        // The value is read before anything else, because every branch depends on it.
        string radioSelect = rbl_select.SelectedValue.ToString();
        txt_cc.Text = "";
        txt_bcc.Text = "";

        switch (radioSelect)
        {
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                // The panel height differs by mode: 320 for the range modes and 230 when the
                // picked list and the copy fields are shown.
                pnl_data.Height = 320;
                txt_student_from.Focus();
                ph_cc.Visible = false;
                break;
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                // Entering R mode always empties the picked list, so anyone who wants a student
                // preloaded must add it afterwards.
                lbox_student_sub.Items.Clear();
                LoadStudents("", "");
                wc_students.Focus();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_data.Height = 230;
                ph_cc.Visible = true;
                break;
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                // The grade lists are only filled when G is chosen; the other modes leave them as
                // they were.
                LoadGrades();
                pnl_data.Height = 320;
                ddl_grade_from.Focus();
                ph_cc.Visible = false;
                break;
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                pnl_data.Height = 320;
                txt_advisor_from.Focus();
                ph_cc.Visible = false;
                break;
        }
    }

    /// <summary>
    /// Only which term list shows changes here; the selection inside each list is kept.
    /// </summary>
    protected void ddl_term_type_Changed(object sender, EventArgs e)
    {
        // the term selected has changed, change the term type
        ShowHideTermsBasedUponType();
    }

    /// <summary>
    /// Values 1 to 4 show the sem, tri, qtr and hex lists in turn. Any other value leaves the
    /// current visibility as it is.
    /// </summary>
    protected void ShowHideTermsBasedUponType()
    {
        if (ddl_term_type.SelectedValue == "1")
        {
            rbl_sem_selected.Visible = true;
            rbl_tri_selected.Visible = false;
            rbl_qtr_selected.Visible = false;
            rbl_hex_selected.Visible = false;
        }
        else if (ddl_term_type.SelectedValue == "2")
        {
            rbl_sem_selected.Visible = false;
            rbl_tri_selected.Visible = true;
            rbl_qtr_selected.Visible = false;
            rbl_hex_selected.Visible = false;
        }
        else if (ddl_term_type.SelectedValue == "3")
        {
            rbl_sem_selected.Visible = false;
            rbl_tri_selected.Visible = false;
            rbl_qtr_selected.Visible = true;
            rbl_hex_selected.Visible = false;
        }
        else if (ddl_term_type.SelectedValue == "4")
        {
            rbl_sem_selected.Visible = false;
            rbl_tri_selected.Visible = false;
            rbl_qtr_selected.Visible = false;
            rbl_hex_selected.Visible = true;
        }
    }

    // keeps only the digits of a value that is placed into a query
    private static string NumericOnly(string value)
    {
        // Example: " 12a-3 " gives "123". Null, empty or digit-free input gives an empty string,
        // and that empty string is what then goes into the SQL text.
        if (string.IsNullOrEmpty(value))
        {
            return "";
        }

        StringBuilder digits = new StringBuilder();
        foreach (char ch in value)
        {
            if (ch >= '0' && ch <= '9')
            {
                digits.Append(ch);
            }
        }
        return digits.ToString();
    }

    /// <summary>
    /// Reads every filter from the page controls, so it has to run in a postback handler after the
    /// control values are loaded. It sets strReportPeriod as a side effect.
    /// </summary>
    protected DataSet create_result_sets()
    {
        // Helpers add the year, or the year and building, to these table names; the plain names
        // are shared tables.
        string studentsTableName         = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactTableName       = "StuContactRefOther";
        string teachersTableName         = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string contactsTableName         = "Contacts";
        string stuFamTableName           = "StuContactRef";
        string phoneTableName            = "ContactsPhones";
        string roomsTableName            = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string termsTableName            = "Static_Terms";
        string schedulesTable            = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesTable              = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string couSecTable               = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string couSecDaysTable           = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string studydata                 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_StudyData");
        string daycycle                  = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        string tagTable                  = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        //get school specs
        int ndx = 0;
        // Building specs at index 0 are loaded before CurrentBuildingSpecs is read for the name,
        // the address and the building number that filters both queries.
        Lic_Specs.GetABuildingSpecsByIndex(ndx);
        int year = Convert.ToInt16(Session["schoolSpecsYear"]);

        string sch_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // The school name and address are placed as quoted literals inside the student query, so
        // both go through StringCleaner first.
        sch_name = Common_thread_safe.StringCleaner(sch_name);

        string sch_address = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        sch_address = Common_thread_safe.StringCleaner(sch_address);

        // A session year Y gives the label "Y-(Y+1)".
        string schoolYearString = Convert.ToString(Convert.ToInt16(Session["schoolSpecsYear"])) + "-" + Convert.ToString(Convert.ToInt16(Session["schoolSpecsYear"]) + 1);

        // Days in Week
        int daysInWeek = ScheduleUtils.GetDaysInWeek();
        // periodsPerDay bounds the master grid, the block copies and the study-hall loop.
        int periodsPerDay = ScheduleUtils.GetPeriodsPerDay();
        // Slot 0 is never read by the day loops, which run from 1 to daysInWeek. Each slot starts
        // as one space, so a day with no row still takes one character in the grid.
        string[] dayDisplayArray = new string[daysInWeek + 1];
        for (int p = 0; p <= daysInWeek; p++)
        {
            dayDisplayArray[p] = " ";
        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, DayLabels FROM " + daycycle + " ORDER BY LineNumber ASC;");
        int index = 0;
        foreach (DataRow r in dt.Rows)
        {
            // LineNumber indexes the array directly, so it must lie between 0 and daysInWeek. A
            // blank label falls back to the number: day 3 with no label shows "3".
            index = Convert.ToInt16(r["LineNumber"].ToString());
            dayDisplayArray[index] = r["DayLabels"].ToString();
            if (dayDisplayArray[index].Trim().Length <= 0)
            {
                dayDisplayArray[index] = Convert.ToString(index);
            }
        }

        //populate the variables based upon the inputs
        string qry3 = "";
        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;
        // Range boxes keep only their digits before they are placed into the BETWEEN filters.
        string seq_from = NumericOnly(txt_student_from.Text);
        string seq_to = NumericOnly(txt_student_to.Text);
        string advisor_from = NumericOnly(txt_advisor_from.Text);
        string advisor_to = NumericOnly(txt_advisor_to.Text);

        bool printSchedulesByDay = cb_print_schedules_by_day.Checked;

        //build the Random string
        string radioSelect;
        string id;
        string studentList = "";
        // Extra SQL filter on the terms table's IsPart flags for the chosen term; it stays empty
        // for the whole year.
        string semtriqtr_filter = "";
        // selectIndex..endIndex is the range of the twelve term parts that the chosen term covers;
        // the master grid treats every other part as taken.
        int selectIndex = 0;
        int endIndex = 0;

        bool studyhallNeeded = false;
        // Study-hall scratch arrays indexed by RoomNumber (0 to 199) and by the four term slots,
        // and for roomDayTermUsed also by day. Both are cleared after every student period that
        // needed a study hall.
        bool[,] roomTermUsed = new bool[200, 4];
        bool[,,] roomDayTermUsed = new bool[200, daysInWeek + 1, 4];
        bool StartCalc = false;
        // Per term slot these hold the room/day text, the line flag and the term code. The flag is
        // 0 for no line, 1 for a line with its own term name, and 2 for a line merged across two
        // slots.
        string[] studyhallDescription = new string[4];
        int[] PageName = new int[4];
        int[] semtriqtr_code = new int[4];

        // Room names indexed by RoomNumber, filled from the rooms table below.
        string[] roomNames = new string[200];

        // The sort preference decides how the twelve parts are grouped into term slots and how
        // SemTri is computed for each line.
        int studyHallSortPriority = GetSemTriSortPreference();

        // Get Building Settings
        string busHeader = PrireTia.Common.LoadPreference("BusHeader", "Bus");
        string advHeader = PrireTia.Common.LoadPreference("AdvHeader", "Adv");
        // UnscheduledPeriodText from the first admin-settings row becomes the course name of every
        // study-hall line; the table must have a row.
        string syAdmSet = Common.LoadAdminSettings().Rows[0]["UnscheduledPeriodText"].ToString();
        
        // Preference 0 or 2 sets vswitch7, which treats the year as four quarter slots of three
        // parts each. Any other value uses three trimester slots of four parts each.
        bool vswitch7 = true;
        switch (studyHallSortPriority)
        {
            case 0:
            case 2:
                break;
            default:
                vswitch7 = false;
                break;
        }

        string counselorName = "";
        string counselorJoin = "";

        // CounselorField names a column of the students table. When it is set, that column is
        // joined to the teachers table to show the counselor's name; otherwise an empty Counselor
        // column keeps the result shape the same.
        string counselor = PrireTia.Common.LoadPreference("CounselorField", "");

        if (counselor.Length > 0)
        {
            counselorName = ", t2.Teacher AS Counselor ";
            counselorJoin = "LEFT JOIN " + teachersTableName + " t2 ON s." + counselor + " = t2.TeacherNumber ";
        }
        else
        {
            counselorName = ", '' AS Counselor ";                                                 
        }

        // Picked IDs become a comma list with the last comma removed. Example: items 105, 22 and
        // 310 give "105,22,310".
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                id               = NumericOnly(lbox_student_sub.Items[i].Value);
                studentList      = studentList + id + ",";
            }

            studentList = studentList.Remove(studentList.Length - 1);
        }

        // The mode is read again here for the filter switch below.
        radioSelect = rbl_select.SelectedValue;

        // Holds the chosen list's raw value: sem 1 to 3, tri 8 to 10, qtr 4 to 7 or hex 11 to 16.
        // The study-hall merge step switches on it.
        int selectedSemTriQtr = 0;

        #region Set the Semester Triemster Qrts code values
        // Each choice sets the part range, the IsPart filter and the label. Example: tri value 9
        // covers parts 5 to 8 and is labelled "Tri 2". Sem value 2 is labelled "Sem 1" and covers
        // parts 1 to 6; sem value 1 covers all twelve parts with no filter.
        if (ddl_term_type.SelectedValue == "1")
        {
            switch (rbl_sem_selected.SelectedValue)
            {
                case "2":
                    selectIndex = 1;
                    endIndex    = 6;
                    semtriqtr_filter = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4 OR st.IsPart5 OR st.IsPart6) ";
                    strReportPeriod = "Sem 1";
                    break;
                case "3":
                    selectIndex = 7;
                    endIndex    = 12;
                    semtriqtr_filter = "AND (st.IsPart7 OR st.IsPart8 OR st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
                    strReportPeriod = "Sem 2";
                    break;
                case "1":
                    selectIndex = 1;
                    endIndex    = 12;
                    semtriqtr_filter = "";
                    strReportPeriod = "Year";
                    break;
            }
            // Convert.ToInt16 throws a FormatException if the list has no selection, because
            // SelectedValue is then an empty string.
            selectedSemTriQtr = System.Convert.ToInt16(rbl_sem_selected.SelectedValue);
        }
        else if (ddl_term_type.SelectedValue == "2")
        {
            String TriNum = rbl_tri_selected.SelectedValue;

            switch (TriNum)
            {
                case "8":
                    selectIndex = 1;
                    endIndex    = 4;
                    semtriqtr_filter = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4) ";
                    strReportPeriod = "Tri 1";
                    break;
                case "9":
                    selectIndex = 5;
                    endIndex    = 8;
                    semtriqtr_filter = "AND (st.IsPart5 OR st.IsPart6 OR st.IsPart7 OR st.IsPart8) ";
                    strReportPeriod = "Tri 2";
                    break;
                case "10":
                    selectIndex = 9;
                    endIndex    = 12;
                    semtriqtr_filter = "AND (st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
                    strReportPeriod = "Tri 3";
                    break;
            }
            selectedSemTriQtr = System.Convert.ToInt16(rbl_tri_selected.SelectedValue);
        }
        else if (ddl_term_type.SelectedValue == "3")
        {
            string qtrnum = rbl_qtr_selected.SelectedValue;

            switch (qtrnum)
            {
                case "4":
                    selectIndex = 1;
                    endIndex    = 3;
                    semtriqtr_filter = "AND (st.IsPart1 OR st.IsPart2 OR IsPart3) ";
                    strReportPeriod = "Qtr 1";
                    break;
                case "5":
                    selectIndex = 4;
                    endIndex    = 6;
                    semtriqtr_filter = "AND (st.IsPart4 OR st.IsPart5 OR IsPart6) ";
                    strReportPeriod = "Qtr 2";
                    break;
                case "6":
                    selectIndex = 7;
                    endIndex    = 9;
                    semtriqtr_filter = "AND (st.IsPart7 OR st.IsPart8 OR IsPart9) ";
                    strReportPeriod = "Qtr 3";
                    break;
                case "7":
                    selectIndex = 10;
                    endIndex    = 12;
                    semtriqtr_filter = "AND (st.IsPart10 OR st.IsPart11 OR IsPart12) ";
                    strReportPeriod = "Qtr 4";
                    break;
            }
            selectedSemTriQtr = System.Convert.ToInt16(rbl_qtr_selected.SelectedValue);
        }
        else if (ddl_term_type.SelectedValue == "4")
        {
            string hexnum = rbl_hex_selected.SelectedValue;
            switch (hexnum)
            {
                case "11":
                    selectIndex = 1;
                    endIndex    = 2;
                    semtriqtr_filter = "AND (st.IsPart1 OR st.IsPart2) ";
                    strReportPeriod = "Hex 1";
                    break;
                case "12":
                    selectIndex = 3;
                    endIndex    = 4;
                    semtriqtr_filter = "AND (st.IsPart3 OR st.IsPart4) ";
                    strReportPeriod = "Hex 2";
                    break;
                case "13":
                    selectIndex = 5;
                    endIndex    = 6;
                    semtriqtr_filter = "AND (st.IsPart5 OR st.IsPart6) ";
                    strReportPeriod = "Hex 3";
                    break;
                case "14":
                    selectIndex = 7;
                    endIndex    = 8;
                    semtriqtr_filter = "AND (st.IsPart7 OR st.IsPart8) ";
                    strReportPeriod = "Hex 4";
                    break;
                case "15":
                    selectIndex = 9;
                    endIndex    = 10;
                    semtriqtr_filter = "AND (st.IsPart9 OR st.IsPart10) ";
                    strReportPeriod = "Hex 5";
                    break;
                case "16":
                    selectIndex = 11;
                    endIndex    = 12;
                    semtriqtr_filter = "AND (st.IsPart11 OR IsPart12) ";
                    strReportPeriod = "Hex 6";
                    break;
            }
            selectedSemTriQtr = System.Convert.ToInt16(rbl_hex_selected.SelectedValue);
        }
        #endregion

        // qry3_random holds the student filter for the chosen mode and order_by its sort. Both are
        // appended to the student query and qry3_random also to the schedule query, so both
        // queries pick the same students.
        string qry3_random = "";
        string order_by = "";

        switch (radioSelect)
        {
            case "S":
                // S and A also drop non-members and grade 98. S sorts by last name with
                // apostrophes removed, then first and middle name.
                qry3_random = "AND s.IsMember = 1 AND s.Grade != 98 AND s.StudentID BETWEEN " + seq_from + " AND " + seq_to + " ";
                order_by = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "R":
                qry3_random = "AND s.StudentID IN (" + studentList + ") ";
                // FIND_IN_SET on the same ID list keeps students in the order they were picked.
                order_by = " ORDER BY FIND_IN_SET(s.StudentID, '" + studentList + "');";
                break;
            case "G":
                qry3_random = "AND s.IsMember = 1 ";
                // Values containing K carry a kindergarten group digit at position 1, read with
                // Substring(1, 1). Example: "K2" to "K0" selects group 0 or groups 2 to 6 within
                // grade 0.
                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    String kfrom = grade_from.Substring(1, 1);
                    String kto = grade_to.Substring(1, 1);
                    if (kfrom != "0" && kto == "0")
                    {
                        qry3_random += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kfrom + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        qry3_random += "AND s.KindergartenGroup BETWEEN " + kfrom + " AND " + kto + " AND s.Grade = 0 ";
                    }
                }
                else if (grade_from.Contains("K") && !grade_to.Contains("K"))
                {

                    String kfrom = grade_from.Substring(1, 1);
                    if (kfrom != "0")
                    {
                        // Example: "K3" to grade 5 selects kindergarten groups 3 to 6, group 0,
                        // and grades 1 to 5.
                        qry3_random += "AND (((s.KindergartenGroup BETWEEN " + kfrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }
                    else
                    {
                        // Example: "K0" to grade 5 selects kindergarten group 0 in grade 0 plus
                        // grades 1 to 5.
                        qry3_random += "AND ((s.KindergartenGroup = " + kfrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }

                }
                else
                {
                    qry3_random += "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
                }
                // Grade mode sorts by grade first, then by name.
                order_by = " ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
            case "A":
                qry3_random = "AND s.IsMember = 1 AND s.Grade != 98 AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " ";
                order_by = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;

        }

        bool include_contacts = cb_include_contacts.Checked;
        string groupby = "";
        if (!include_contacts)
        {
            // Without contacts, grouping by StuRefNum leaves one row per student. With contacts,
            // the contact join can return one row per mailing contact, so a student can appear
            // several times.
            groupby = " GROUP BY s.StuRefNum ";
        }

        // A student's contacts are family records that are used, included in mailings and of
        // record type 1.
        string stucontactquery = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + studentsTableName + " s2 JOIN " + stuFamTableName + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + contactsTableName + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";
        // Each row carries the school name, address and year as literal columns, both homeroom
        // teachers, the tag, the birth date as mm/dd/yyyy, the contact's name and address, the
        // counselor, and the contact phone with the lowest Rank, then lowest id. LineCount starts
        // at 0 and is filled in once the lines are known.
        string qry5 = "SELECT DISTINCT s.StuRefNum , '" + sch_name + "' AS SchoolName , '" + sch_address + "' AS SchoolAddress , '" + schoolYearString + "' AS SchoolYear , s.StudentID , t.Teacher , tea.Teacher AS Teacher2 ";
        qry5 = qry5 + ", s.Gender ";
        qry5 = qry5 + ", s.Grade , s.LockerNumber , s.LockerCombination , s.BusNumber , s.Homeroom , tt.Tag , scro.MarssAlternateID , 0 AS LineCount , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth , fc.FamRefNum , CONCAT(IFNULL(fc.FirstName,''), ' ', IFNULL(fc.LastName,'')) as ContactName , fc.Address AS ContactAddress , fc.Address2 AS ContactAddress2 , CONCAT(fc.City, ', ', fc.State, ' ', fc.Zip) AS ContactCSZ , cp.Number AS ContactPhone " + counselorName + " FROM " + studentsTableName + " s JOIN " + stuContactTableName + " scro ON s.StuRefNum = scro.StuRefNum LEFT JOIN " + teachersTableName + " t ON s.HomeRoom = t.TeacherNumber LEFT JOIN " + teachersTableName + " tea ON s.HomeRoom2 = tea.TeacherNumber LEFT JOIN (" + stucontactquery + ") fc ON s.StuRefNum = fc.StuRefNum " + counselorJoin + " LEFT JOIN " + phoneTableName + " cp ON cp.FamRefNum = fc.FamRefNum AND cp.id=(SELECT id FROM " + phoneTableName + " WHERE famrefnum=fc.famrefnum ORDER BY `Rank`,id LIMIT 1) LEFT JOIN " + tagTable + " tt ON (tt.TagNumber = s.TagNumber) WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.LastName <> '' AND s.FirstName <> '' " + qry3_random + groupby + order_by;

        DataTable ds1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry5);

        string qry6 = "";
        string daySort = "";
        // When the second advisor isn't wanted, Teacher2 is blanked in every row instead of being
        // removed, so the column stays available for binding. AcceptChanges leaves the rows
        // unchanged.
        if ((!cb_include_second_advisor.Checked) && (ds1.Select("Teacher2 is not null").Length != 0))
        {
            foreach (DataRow row in ds1.Rows)
            {
                if (row["Teacher2"].ToString() != "")
                {
                    row["Teacher2"] = "";
                }
            }

            ds1.AcceptChanges();
        }

        // courses with from/to dates are flagged with **
        string courseNameColumn = ", CASE WHEN ((sg.FromDate is NULL) AND (sg.ToDate is NULL)) THEN c.CourseName ELSE CONCAT(c.CourseName, '**') END AS CourseName ";

        // In by-day mode a class line repeats once for each day it meets. Each day gets its own
        // SELECT limited to that DayNumber, and the SELECTs are joined with UNION, so each row has
        // at most one DayN set to 1.
        if (printSchedulesByDay)
        {
            // one select per day of the cycle, joined by UNION
            string dayColumns = "";
            for (int i = 1; i <= daysInWeek; i++)
            {
                // The day columns are built once and reused in every day's SELECT. DayN is
                // IsDayMet only for the row whose DayNumber is N.
                dayColumns = dayColumns + ", IF(csd.DayNumber=" + i.ToString() + ", csd.IsDayMet, 0) AS Day" + i.ToString();
            }
            for (int day = 1; day <= daysInWeek; day++)
            {
                // daySort becomes "Day1 DESC, Day2 DESC, ...", so day-1 lines come before day-2
                // lines. The in-memory sort reuses it later.
                daySort = daySort + " Day" + day.ToString() + " DESC, ";
                qry6 += "SELECT sg.StuRefNum , s.Grade , sg.Courses AS CourseNum , c.UserCourseID ";
                // For session years at or above the threshold, the shown course number is the user
                // course ID; earlier years show the internal course number.
                if (year >= 2021)
                {
                    qry6 += ", c.UserCourseID AS CourseNumDisplay ";
                }
                else
                {
                    qry6 += ", sg.Courses AS CourseNumDisplay ";
                }
                // SPACE(n) and literal 0 columns create columns that the code fills in memory
                // later: TermName, DaysGrid, DaysGridOrder, SemTri, StudyHallFlag, StudyHallDescr
                // and NewDayLine. Sections with term code 0 or NULL, or period 255 or NULL, are
                // left out.
                qry6 = qry6 + ", sg.Sections , cs.Period " + courseNameColumn + ", c.BlockLength , cs.TermCode , SPACE(12) AS TermName " + dayColumns + ", SPACE(12) AS DaysGrid , 0 AS DaysGridOrder , t.Teacher As Teacher1 , alt1.Teacher AS Teacher2 , alt2.Teacher AS Teacher3 , alt3.Teacher AS Teacher4 , r.Room , 0 AS SemTri , 0 AS StudyHallFlag , SPACE(80) AS StudyHallDescr , st.IsPart1, st.IsPart2, st.IsPart3 , st.IsPart4, st.IsPart5, st.IsPart6 , st.IsPart7, st.IsPart8, st.IsPart9 , st.IsPart10, st.IsPart11, st.IsPart12 , 0 AS NewDayLine FROM " + schedulesTable + " sg JOIN " + studentsTableName + " s ON sg.StuRefNum = s.StuRefNum LEFT JOIN " + couSecTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID LEFT JOIN " + coursesTable + " c ON cs.CourseNum = c.CourseNum LEFT JOIN " + couSecDaysTable + " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID LEFT JOIN " + teachersTableName + " t ON cs.Teacher = t.TeacherNumber LEFT JOIN " + teachersTableName + " alt1 ON cs.AdditionalTeacher1 =  alt1.TeacherNumber LEFT JOIN " + teachersTableName + " alt2 ON cs.AdditionalTeacher2 =  alt2.TeacherNumber LEFT JOIN " + teachersTableName + " alt3 ON cs.AdditionalTeacher3 =  alt3.TeacherNumber LEFT JOIN " + roomsTableName + " r ON cs.Room = r.RoomNumber LEFT JOIN " + termsTableName + " st ON cs.TermCode = st.TermCode WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL AND s.LastName <> '' AND s.FirstName <> '' " + qry3_random + semtriqtr_filter + " AND csd.DayNumber = " + day.ToString() + " AND csd.IsDayMet = 1 UNION ";
            }
            // Every SELECT ended with " UNION ". Cutting the last six characters removes the final
            // "UNION " and keeps a space before ORDER BY.
            qry6 = qry6.Remove(qry6.Length - 6, 6);
            qry6 = qry6 + "ORDER BY StuRefNum, " + daySort + "Period, TermCode, CourseName;";
        }
        else
        {
            // Without by-day mode there is one row per student, course and section. Each DayN sums
            // the section's day rows and is later read as true when it is not zero.
            qry6 = "SELECT sg.StuRefNum , sg.Courses AS CourseNum , c.UserCourseID ";
            if (year >= 2021)
            {
                qry6 += ", c.UserCourseID AS CourseNumDisplay ";
            }
            else
            {
                qry6 += ", sg.Courses AS CourseNumDisplay ";
            }
            qry6 = qry6 + ", sg.Sections , cs.Period " + courseNameColumn + ", c.BlockLength , cs.TermCode , SPACE(12) AS TermName ";
            for (int i = 1; i <= daysInWeek; i++)
            {
                qry6 = qry6 + ", SUM(IF(csd.DayNumber=" + i.ToString() + ", csd.IsDayMet, 0)) AS Day" + i.ToString();
            }
            qry6 = qry6 + ", SPACE(12) AS DaysGrid , 0 AS DaysGridOrder , t.Teacher As Teacher1 , alt1.Teacher AS Teacher2 , alt2.Teacher AS Teacher3 , alt3.Teacher AS Teacher4 , r.Room , 0 AS SemTri , 0 AS StudyHallFlag , SPACE(80) AS StudyHallDescr , st.IsPart1, st.IsPart2, st.IsPart3 , st.IsPart4, st.IsPart5, st.IsPart6 , st.IsPart7, st.IsPart8, st.IsPart9 , st.IsPart10, st.IsPart11, st.IsPart12 , 0 AS NewDayLine FROM " + schedulesTable + " sg JOIN " + studentsTableName + " s ON sg.StuRefNum = s.StuRefNum LEFT JOIN " + couSecTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID LEFT JOIN " + coursesTable + " c ON cs.CourseNum = c.CourseNum LEFT JOIN " + couSecDaysTable + " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID LEFT JOIN " + teachersTableName + " t ON cs.Teacher = t.TeacherNumber LEFT JOIN " + teachersTableName + " alt1 ON cs.AdditionalTeacher1 =  alt1.TeacherNumber LEFT JOIN " + teachersTableName + " alt2 ON cs.AdditionalTeacher2 =  alt2.TeacherNumber LEFT JOIN " + teachersTableName + " alt3 ON cs.AdditionalTeacher3 =  alt3.TeacherNumber LEFT JOIN " + roomsTableName + " r ON cs.Room = r.RoomNumber LEFT JOIN " + termsTableName + " st ON cs.TermCode = st.TermCode WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL AND cs.Period <> 255 AND cs.Period IS NOT NULL AND s.LastName <> '' AND s.FirstName <> '' " + qry3_random + semtriqtr_filter + " GROUP BY sg.StuRefNum, sg.Courses, sg.Sections ORDER BY sg.StuRefNum, cs.Period;";
        }

        // Class lines for the chosen students and term. The loops below fill the placeholder
        // columns and add block and study-hall rows to this table.
        DataTable ds2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry6);
        // ds3 starts as an empty copy of the schedule columns and collects the block-period
        // copies. They are added to ds2 only after the loop, so ds2's rows don't change while it
        // is being enumerated.
        DataTable ds3 = ds2.Clone();

        // Study-hall rooms by grade, term slot, day and period; day and period are zero-based in
        // this table.
        string qry7 = "SELECT Grade , Term , DayOfCycle , PeriodOfDay , Room FROM " + studydata + ";";
        DataTable ds4 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry7);

        //Load the rooms
        DataTable dtrms = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RoomNumber , Room , Site FROM " + roomsTableName);
        // roomNames is indexed by RoomNumber, so room numbers must be below 200. A room missing
        // from the table leaves a null name.
        Array.Clear(roomNames, 0, roomNames.Length);
        foreach (DataRow drrm in dtrms.Rows)
        {
            int roomNumber = Convert.ToInt16(drrm["RoomNumber"].ToString());
            roomNames[roomNumber] = drrm["Room"].ToString();
        }

        //fill in the day grid and term of each class line and add the extra periods of block classes
        foreach (DataRow dr in ds2.Rows)
        {
            qry3 = "";
            for (int i = 1; i <= daysInWeek; i++)
            {
                // Example: five days labelled M, T, W, R, F and a class meeting days 1 and 3 gives
                // DaysGrid "M W  ".
                if (Convert.ToBoolean(Convert.ToInt16(dr["Day" + i.ToString()].ToString())))
                {
                    qry3 += dayDisplayArray[i];
                    // DaysGridOrder keeps the first day met, so it is 1 in that example.
                    if (Convert.ToInt32(dr["DaysGridOrder"]) == 0)
                    {
                        dr["DaysGridOrder"] = i;
                    }
                }
                else
                {
                    qry3 += " ";
                }
            }
            dr["DaysGrid"] = qry3;

            //get the flags for sem, tri, or qtr of this class line item
            int termCode = Convert.ToInt16(dr["TermCode"].ToString());
            // Passing the same code twice gives the display name of that single term code. SemTri
            // is the term grouping, set by the sort preference, that the line sorts are based on.
            qry3 = ScheduleUtils_thread_safe.GenerateTermDisplayName(termCode, termCode);
            dr["TermName"] = qry3;
            dr["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(studyHallSortPriority, termCode);
            
            // fix the class length mess
            int blockLength = Convert.ToInt16(dr["BlockLength"].ToString());
            // BlockLength counts the periods after the start period. Example: start period 3,
            // BlockLength 2 and 8 periods per day add copies at periods 4 and 5. A copy that would
            // fall past the last period is skipped.
            if (blockLength > 0)
            {
                for (int g = 1; g <= blockLength; g++)
                {
                    int newperiod = Convert.ToInt16(dr["Period"].ToString()) + g;
                    if (newperiod <= periodsPerDay)
                    {
                        DataRow newRow;
                        newRow = ds3.NewRow();
                        newRow["StuRefNum"] = dr["StuRefNum"].ToString();
                        newRow["CourseNum"] = dr["CourseNum"].ToString();
                        newRow["Sections"] = dr["Sections"].ToString();
                        newRow["Period"] = newperiod;
                        newRow["CourseName"] = dr["CourseName"].ToString();
                        // Copies get BlockLength 0, because these rows sit in ds3 and are never
                        // expanded again.
                        newRow["BlockLength"] = 0;
                        newRow["TermCode"] = dr["TermCode"].ToString();
                        newRow["SemTri"] = dr["SemTri"].ToString();
                        newRow["TermName"] = dr["TermName"].ToString();
                        newRow["DaysGrid"] = dr["DaysGrid"].ToString();
                        newRow["DaysGridOrder"] = dr["DaysGridOrder"];
                        newRow["Teacher1"] = dr["Teacher1"].ToString();
                        newRow["Teacher2"] = dr["Teacher2"].ToString();
                        newRow["Teacher3"] = dr["Teacher3"].ToString();
                        newRow["Teacher4"] = dr["Teacher4"].ToString();
                        newRow["Room"] = dr["Room"].ToString();
                        for (int x = 1; x <= daysInWeek; x++)
                        {
                            newRow["Day" + x.ToString()] = dr["Day" + x.ToString()].ToString();
                        }
                        for (int y = 1; y <= 12; y++)
                        {
                            newRow["IsPart" + y.ToString()] = dr["IsPart" + y.ToString()].ToString();
                        }
                        newRow["StudyHallFlag"] = dr["StudyHallFlag"].ToString();
                        newRow["NewDayLine"] = 0;
                        ds3.Rows.Add(newRow);
                    }
                }
            }
        }

        // ImportRow copies each row into ds2 with its values; ds3 is reused later for the sorted
        // result.
        foreach (DataRow dr in ds3.Rows)
        {
            ds2.ImportRow(dr);
        }

        // StudentRefNumList holds each StuRefNum once, in ds1 order, with its grade in currGrade.
        // Repeats from contact rows are skipped through IndexOf, so recct ends as the number of
        // distinct students and any trailing slots stay null.
        string[] StudentRefNumList = new string[ds1.Rows.Count];
        int[] currGrade = new int[ds1.Rows.Count];

        // master schedule: [student, term part, day, period]
        bool[,,,] masterschedule = new bool[ds1.Rows.Count + 1, 13, daysInWeek, periodsPerDay + 1];

        int recct1 = 0;
        foreach (DataRow views in ds1.Rows)
        {
            string q = views["StuRefNum"].ToString();
            if (System.Array.IndexOf(StudentRefNumList, q) < 0)
            {
                StudentRefNumList[recct1] = views["StuRefNum"].ToString();
                currGrade[recct1] = Convert.ToInt16(views["Grade"].ToString());
                recct1 = recct1 + 1;
            }
        }
        int recct = recct1;

        // term parts outside the selected term count as already scheduled
        Array.Clear(masterschedule, 0, masterschedule.Length);
        // Example: Sem 1 covers parts 1 to 6, so parts 0 and 7 to 12 are set as taken for every
        // student, day and period. A term slot is then judged only on the parts inside the chosen
        // range.
        for (int w = 0; w <= ds1.Rows.Count; w++)
        {
            for (int yr = 0; yr <= 12; yr++)
            {
                for (int d = 0; d < daysInWeek; d++)
                {
                    for (int p = 0; p <= periodsPerDay; p++)
                    {
                        if ((yr < selectIndex) || (yr > endIndex))
                        {
                            masterschedule[w, yr, d, p] = true;
                        }
                    }
                }
            }
        }

        //Load the master schedule
        foreach (DataRow dr in ds2.Rows)
        {
            qry3 = dr["StuRefNum"].ToString();
            // Index into the grid for this line's student. Lines whose student isn't in the list
            // give -1 and are skipped.
            int stuIndex = Array.IndexOf(StudentRefNumList, qry3);
            if (stuIndex >= 0)
            {
                for (int yr2 = selectIndex; yr2 <= endIndex; yr2++)
                {
                    if (Convert.ToBoolean(dr["IsPart" + yr2.ToString()]))
                    {
                        // put true in this class spot for each day that it is met
                        int period = Convert.ToInt16(dr["Period"].ToString());
                        // Periods outside 0..periodsPerDay would fall outside the grid and are
                        // ignored.
                        if ((period >= 0) && (period <= periodsPerDay))
                        {
                            for (int j = 1; j <= daysInWeek; j++)
                            {
                                if (Convert.ToBoolean(Convert.ToInt16(dr["Day" + j.ToString()].ToString())))
                                {
                                    // Days are 1-based in the columns but 0-based in the grid.
                                    masterschedule[stuIndex, yr2, j - 1, period] = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        //The master schedule is now loaded up but we need to check for studyhalls
        if (cb_include_study_halls.Checked)
        {
            //for each student, period and day, flag the terms in which every part is scheduled
            bool[,,,] termFullyScheduled = new bool[ds1.Rows.Count + 1, periodsPerDay + 1, daysInWeek, 4];
            int studyHallRoom;

            // Flags a term slot as full for a student, period and day when every part of that slot
            // is taken.
            for (int i = 0; i < recct; i++)
            {
                for (int j = 0; j <= periodsPerDay; j++)
                {
                    for (int k = 0; k < daysInWeek; k++)
                    {
                        // Quarter mode: slot 0 needs parts 1 to 3 taken, slot 1 parts 4 to 6, slot
                        // 2 parts 7 to 9, and slot 3 parts 10 to 12.
                        if (vswitch7)
                        {
                            if (masterschedule[i, 1, k, j] && masterschedule[i, 2, k, j] && masterschedule[i, 3, k, j])
                            {
                                termFullyScheduled[i, j, k, 0] = true;
                            }
                            if (masterschedule[i, 4, k, j] && masterschedule[i, 5, k, j] && masterschedule[i, 6, k, j])
                            {
                                termFullyScheduled[i, j, k, 1] = true;
                            }
                            if (masterschedule[i, 7, k, j] && masterschedule[i, 8, k, j] && masterschedule[i, 9, k, j])
                            {
                                termFullyScheduled[i, j, k, 2] = true;
                            }
                            if (masterschedule[i, 10, k, j] && masterschedule[i, 11, k, j] && masterschedule[i, 12, k, j])
                            {
                                termFullyScheduled[i, j, k, 3] = true;
                            }
                        }
                        else
                        {
                            // Trimester mode: slots 0 to 2 need parts 1 to 4, 5 to 8 and 9 to 12.
                            if (masterschedule[i, 1, k, j] && masterschedule[i, 2, k, j] && masterschedule[i, 3, k, j] && masterschedule[i, 4, k, j])
                            {
                                termFullyScheduled[i, j, k, 0] = true;
                            }
                            if (masterschedule[i, 5, k, j] && masterschedule[i, 6, k, j] && masterschedule[i, 7, k, j] && masterschedule[i, 8, k, j])
                            {
                                termFullyScheduled[i, j, k, 1] = true;
                            }
                            if (masterschedule[i, 9, k, j] && masterschedule[i, 10, k, j] && masterschedule[i, 11, k, j] && masterschedule[i, 12, k, j])
                            {
                                termFullyScheduled[i, j, k, 2] = true;
                            }
                            // Slot 3 has no parts in trimester mode, so it is always marked full
                            // and never calls for a study hall.
                            termFullyScheduled[i, j, k, 3] = true;
                        }
                    }
                }
            }

            //check each period for free slots
            for (int i = 0; i < recct; i++)
            {
                // Periods start at 1 here. studyhallNeeded is reset for each period, so each
                // period of each student is decided on its own.
                for (int j = 1; j <= periodsPerDay; j++)
                {
                    studyhallNeeded = false;
                    for (int yr2 = 0; yr2 < 4; yr2++)
                    {
                        for (int xx = 0; xx < daysInWeek; xx++)
                        {
                            // For each free slot and day, the grade's study-hall room is flagged
                            // for that day and slot. With no configured room, room 0 is used.
                            if (termFullyScheduled[i, j, xx, yr2] == false)
                            {
                                //look up the study hall room for this grade, term, day and period
                                DataView dvschg = ds4.DefaultView;
                                // Example: grade 9, slot 1, the third day and period 4 filter on
                                // Grade=9, Term=1, DayOfCycle=2 and PeriodOfDay=3.
                                dvschg.RowFilter = "Grade=" + currGrade[i] + " AND Term=" + yr2 + " AND DayOfCycle=" + xx + " AND PeriodOfDay=" + (j - 1);
                                // DefaultView is a single view shared by the table, so dvschg2
                                // already carries the filter set through dvschg.
                                DataView dvschg2 = ds4.DefaultView;
                                studyHallRoom = 0;
                                if (dvschg2.Count > 0)
                                {
                                    studyHallRoom = Convert.ToInt16(dvschg2[0]["Room"].ToString());
                                }
                                roomDayTermUsed[studyHallRoom, xx, yr2] = true;
                                roomTermUsed[studyHallRoom, yr2] = true;

                                studyhallNeeded = true;
                            }
                        }
                    }

                    if (studyhallNeeded)
                    {
                        //there will be one report line for each term
                        for (int il = 0; il < 4; il++)
                        {
                            // Each slot starts with no line. The first flagged room sets the
                            // slot's term code and flag 1, and every flagged room adds its text.
                            PageName[il] = 0;
                            StartCalc = true;
                            for (int q = 0; q < 200; q++)
                            {
                                if (roomTermUsed[q, il])
                                {
                                    if (StartCalc)
                                    {
                                        // Quarter slots get term codes 4 to 7 and trimester slots
                                        // 8, 9 and 10. Slot 3 would also get 10 in trimester mode,
                                        // but it is never flagged there.
                                        if (vswitch7)
                                        {
                                            switch (il)
                                            {
                                                case 0:
                                                    semtriqtr_code[il] = 4;
                                                    break;
                                                case 1:
                                                    semtriqtr_code[il] = 5;
                                                    break;
                                                case 2:
                                                    semtriqtr_code[il] = 6;
                                                    break;
                                                case 3:
                                                    semtriqtr_code[il] = 7;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (il)
                                            {
                                                case 0:
                                                    semtriqtr_code[il] = 8;
                                                    break;
                                                case 1:
                                                    semtriqtr_code[il] = 9;
                                                    break;
                                                case 2:
                                                    semtriqtr_code[il] = 10;
                                                    break;
                                                case 3:
                                                    semtriqtr_code[il] = 10;
                                                    break;
                                            }
                                        }
                                        studyhallDescription[il] = "";
                                        PageName[il] = 1;
                                        StartCalc = false;
                                    }
                                    // Build the new decription to go onto the line that will eventually be printed
                                    qry3 = "";
                                    // Day part of a room's text: each day's label where the room
                                    // is used, a space elsewhere.
                                    for (int p = 0; p < daysInWeek; ++p)
                                    {
                                        if (roomDayTermUsed[q, p, il] == true)
                                        {
                                            qry3 = qry3 + dayDisplayArray[p + 1];
                                        }
                                        else
                                        {
                                            qry3 = qry3 + " ";
                                        }
                                    }
                                    // Carets pad around the room name and are turned into
                                    // non-breaking spaces when the line is shown. Example: five
                                    // days, room Library used Monday and Wednesday gives "M W
                                    // ^^^Library^^^^^".
                                    qry3 = qry3 + "^^^" + roomNames[q] + "^^^^^";
                                    studyhallDescription[il] = studyhallDescription[il] + qry3;
                                }
                            }
                        }

                        // Neighbouring slots with equal text become one line: the first gets flag
                        // 2, which prints no term name, and the second gets flag 0. In quarter
                        // mode, value 2 or 8 merges slots 0 and 1, value 3 or 10 merges slots 2
                        // and 3, and value 9 merges slots 1 and 2.
                        if (vswitch7)
                        {
                            switch (selectedSemTriQtr)
                            {
                                case 2:
                                case 8:
                                    if ((PageName[0] > 0) & (PageName[1] > 0))
                                    {
                                        if (studyhallDescription[0].Equals(studyhallDescription[1]))
                                        {
                                            PageName[0] = 2;
                                            PageName[1] = 0;
                                        }
                                    }
                                    break;
                                case 3:
                                case 10:
                                    if ((PageName[2] > 0) & (PageName[3] > 0))
                                    {
                                        if (studyhallDescription[2].Equals(studyhallDescription[3]))
                                        {
                                            PageName[2] = 2;
                                            PageName[3] = 0;
                                        }
                                    }
                                    break;
                                case 1:
                                    // For the full year (value 1), a merged pair keeps flag 1 and
                                    // takes term code 2 or 3, so that term's name is printed
                                    // instead.
                                    if (studyHallSortPriority == 0 || studyHallSortPriority == 2)
                                    {
                                        //check if the first two term descriptions match, if so then combine them
                                        if ((PageName[0] > 0) & (PageName[1] > 0))
                                        {
                                            if (studyhallDescription[0].Equals(studyhallDescription[1]))
                                            {
                                                PageName[0] = 1;
                                                PageName[1] = 0;
                                                semtriqtr_code[0] = 2;
                                            }
                                        }
                                        //check if the last two term descriptions match, if so then combine them
                                        if ((PageName[2] > 0) & (PageName[3] > 0))
                                        {
                                            if (studyhallDescription[2].Equals(studyhallDescription[3]))
                                            {
                                                PageName[2] = 1;
                                                PageName[3] = 0;
                                                semtriqtr_code[2] = 3;
                                            }
                                        }
                                    }
                                    break;
                                case 9:
                                    if ((PageName[1] > 0) & (PageName[2] > 0))
                                    {
                                        if (studyhallDescription[1].Equals(studyhallDescription[2]))
                                        {
                                            PageName[1] = 2;
                                            PageName[2] = 0;
                                        }
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Trimester mode: value 2 or 5 merges slots 0 and 1, and value 3 or 6
                            // merges slots 1 and 2.
                            switch (selectedSemTriQtr)
                            {
                                case 2:
                                case 5:
                                    if ((PageName[0] > 0) & (PageName[1] > 0))
                                    {
                                        if (studyhallDescription[0].Equals(studyhallDescription[1]))
                                        {
                                            PageName[0] = 2;
                                            PageName[1] = 0;
                                        }
                                    }
                                    break;
                                case 3:
                                case 6:
                                    if ((PageName[1] > 0) & (PageName[2] > 0))
                                    {
                                        if (studyhallDescription[1].Equals(studyhallDescription[2]))
                                        {
                                            PageName[1] = 2;
                                            PageName[2] = 0;
                                        }
                                    }
                                    break;
                            }
                        }

                        // One study-hall line is written for each slot whose flag is above 0. Only
                        // flag 1 sets TermName; merged lines leave it unset.
                        for (int w = 0; w < 4; ++w)
                        {
                            if (PageName[w] > 0)
                            {
                                // In by-day mode, one row per day is built from that day's
                                // character in the slot text.
                                if (printSchedulesByDay)
                                {
                                    for (int qq = 1; qq <= daysInWeek; ++qq)
                                    {
                                        DataRow newRow;
                                        newRow = ds2.NewRow();
                                        newRow["StuRefNum"] = StudentRefNumList[i];
                                        newRow["Period"] = j;
                                        newRow["CourseName"] = syAdmSet;
                                        newRow["TermCode"] = semtriqtr_code[w];
                                        if (PageName[w] == 1)
                                        {
                                            newRow["TermName"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(semtriqtr_code[w], semtriqtr_code[w]);
                                        }
                                        newRow["StudyHallFlag"] = PageName[w];
                                        newRow["StudyHallDescr"] = studyhallDescription[w];
                                        newRow["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(studyHallSortPriority, semtriqtr_code[w]);
                                       
                                        for (int tt = 1; tt <= daysInWeek; tt++)
                                        {
                                            String dc = "Day" + tt.ToString();
                                            newRow[dc] = 0;
                                        }
                                        // Only the first daysInWeek characters, the first room's
                                        // day part, are checked, one character per day. Example:
                                        // "M W  ^^^Library^^^^^" gives rows for day 1 (DaysGrid
                                        // "M") and day 3 ("W").
                                        string dayLabel = studyhallDescription[w].Substring(qq - 1, 1);
                                        string dayColumn = "Day" + qq.ToString();

                                        bool empt = false;
                                        // A space or a caret means no room on that day; the row is
                                        // built but not added.
                                        if (dayLabel == " " | dayLabel == "^")
                                        {
                                            newRow[dayColumn] = 0;
                                            empt = false;
                                        }
                                        else
                                        {
                                            newRow[dayColumn] = 1;
                                            newRow["DaysGrid"] = dayLabel;
                                            empt = true;
                                        }
                                        newRow["NewDayLine"] = 0;

                                        if (empt) { ds2.Rows.Add(newRow); }
                                    }
                                }
                                else
                                {
                                    // Otherwise one row carries the whole text for the slot, and
                                    // StudyHallDescription shows it in place of the day grid.
                                    DataRow newRow;
                                    newRow = ds2.NewRow();
                                    newRow["StuRefNum"] = StudentRefNumList[i];
                                    newRow["Period"] = j;
                                    newRow["CourseName"] = syAdmSet;
                                    newRow["TermCode"] = semtriqtr_code[w];
                                    if (PageName[w] == 1)
                                    {
                                        newRow["TermName"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(semtriqtr_code[w], semtriqtr_code[w]);
                                    }
                                    newRow["StudyHallFlag"] = PageName[w];
                                    newRow["StudyHallDescr"] = studyhallDescription[w];
                                    newRow["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(studyHallSortPriority, semtriqtr_code[w]);
                                    newRow["NewDayLine"] = 0;

                                    ds2.Rows.Add(newRow);
                                }
                            }
                        }
                        // Clear the study hall room flags
                        Array.Clear(roomDayTermUsed, 0, roomDayTermUsed.Length);
                        Array.Clear(roomTermUsed, 0, roomTermUsed.Length);
                    }
                }
            }
        }

        if (printSchedulesByDay)
        {
            // By-day order groups lines by student, then SemTri, then day, before period.
            ds2.DefaultView.Sort = "StuRefNum, SemTri, " + daySort + "Period, TermCode, CourseName";
        }
        else
        {
            // This order leaves out StuRefNum; each student's lines are picked out later through
            // the relation. Equal periods put the longer day grid first.
            ds2.DefaultView.Sort = "SemTri, Period, TermCode, DaysGrid DESC, CourseName";
        }

        // ToTable copies the rows in view order, so ds3 now holds every sorted line, study halls
        // and block copies included.
        ds3 = ds2.DefaultView.ToTable();

        string temppreStuRefNum = "";
        // LineCount is the number of lines for each student, which PageHandling uses to pad pages.
        // Rows for the same student all get the same count.
        foreach (DataRow drlc in ds1.Rows)
        {
            temppreStuRefNum = drlc["StuRefNum"].ToString();
            ds3.DefaultView.RowFilter = "StuRefNum=" + temppreStuRefNum;
            drlc["LineCount"] = ds3.DefaultView.Count;
        }

        // Rows get NewDayLine 1 where their trimmed DaysGrid differs from the row before. Row 0 is
        // compared with itself and is never marked, and the check runs straight across student
        // boundaries. rpt_schedule_ItemDataBound shows a separator for marked rows.
        if (printSchedulesByDay && ds3.Rows.Count > 0)
        {
            string currentRowDaysGrid = ds3.Rows[0]["DaysGrid"].ToString().Trim();
            for (int i = 0; i < ds3.Rows.Count; i++)
            {
                string nextDayGrid = ds3.Rows[i]["DaysGrid"].ToString().Trim();
                if (currentRowDaysGrid != nextDayGrid)
                {
                    ds3.Rows[i]["NewDayLine"] = 1;
                }
                currentRowDaysGrid = nextDayGrid;
            }
        }

        // Removes the filter left by the LineCount loop, so the view isn't narrowed to the last
        // student.
        ds3.DefaultView.RowFilter = "";

        //create a data view from the report and return the dataset with the students and schedules relationship
        DataSet ds = new DataSet();
        ds.Tables.Add(ds1);
        // The Students and Schedules table names are how the relation below finds its columns.
        ds.Tables[0].TableName = "Students";
        ds.Tables.Add(ds3);
        ds.Tables[1].TableName = "Schedules";

        // The relation's name is StuRefNum. false means no constraints are created, so duplicate
        // student rows and lines without a student are both allowed. rpt_students_ItemDataBound
        // uses the name to get each student's child view.
        DataRelation relation = new DataRelation("StuRefNum",
            ds.Tables["Students"].Columns["StuRefNum"],
            ds.Tables["Schedules"].Columns["StuRefNum"], false);

        ds.Relations.Add(relation);

        return ds;
    }

    /// <summary>
    /// Builds the CSV rows: one per student, course and section, plus block-period copies, sorted
    /// by student name, then SemTri and period. Selection and term filters are the same as for
    /// printing, but there are no study halls or contacts. It sets strReportPeriod as a side
    /// effect.
    /// </summary>
    protected DataTable create_export()
    {
        string studentsTableName   = SqlTableDefinitions.GetAYearTablename("Students");
        string teachersTableName   = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string roomsTableName      = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string termsTableName      = "Static_Terms";
        string schedulesTable      = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string coursesTable        = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string couSecTable         = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string couSecDaysTable     = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string daycycle            = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        string tagTable            = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        // The session year picks which course number is exported, as in the print query.
        int year = Convert.ToInt16(Session["schoolSpecsYear"]);

        // Days in Week
        int daysInWeek = ScheduleUtils.GetDaysInWeek();
        int periodsPerDay = ScheduleUtils.GetPeriodsPerDay();
        string[] dayDisplayArray = new string[daysInWeek + 1];
        for (int p = 0; p <= daysInWeek; p++)
        {
            dayDisplayArray[p] = " ";
        }

        // Same day-label setup as for printing: a blank label falls back to the day number.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, DayLabels FROM " + daycycle + " ORDER BY LineNumber ASC;");
        int index = 0;
        foreach (DataRow r in dt.Rows)
        {
            index = Convert.ToInt32(r["LineNumber"]);
            dayDisplayArray[index] = r["DayLabels"].ToString();
            if (dayDisplayArray[index].Trim().Length <= 0)
            {
                dayDisplayArray[index] = Convert.ToString(index);
            }
        }

        //populate the variables based upon the inputs
        string qry3 = "";
        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;
        string seq_from = NumericOnly(txt_student_from.Text);
        string seq_to = NumericOnly(txt_student_to.Text);
        string advisor_from = NumericOnly(txt_advisor_from.Text);
        string advisor_to = NumericOnly(txt_advisor_to.Text);

        //build the Random string
        string qry1;
        string studentList = "";
        string radioSelect;

        string semtriqtr_filter = "";

        string[] roomNames = new string[200];
        int studyHallSortPriority = GetSemTriSortPreference();

        // Picked IDs become a comma list for the IN filter, with the last comma removed.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int vl = 0; vl < lbox_student_sub.Items.Count; vl++)
            {
                qry1 = NumericOnly(lbox_student_sub.Items[vl].Value);
                studentList = studentList + qry1 + ",";
            }

            studentList = studentList.Remove(studentList.Length - 1);
        }

        radioSelect = rbl_select.SelectedValue;

        // Only the IsPart filter and label are set here; the part range isn't needed, because no
        // grid is built.
        if (ddl_term_type.SelectedValue == "1")
        {
            switch (rbl_sem_selected.SelectedValue)
            {
                case "2":
                    semtriqtr_filter = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4 OR st.IsPart5 OR st.IsPart6) ";
                    strReportPeriod = "Sem 1";
                    break;
                case "3":
                    semtriqtr_filter = "AND (st.IsPart7 OR st.IsPart8 OR st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
                    strReportPeriod = "Sem 2";
                    break;
                case "1":
                    semtriqtr_filter = "";
                    strReportPeriod = "Year";
                    break;
            }
        }
        else if (ddl_term_type.SelectedValue == "2")
        {
            
            switch (rbl_tri_selected.SelectedValue)
            {
                case "8":
                    semtriqtr_filter = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4) ";
                    strReportPeriod = "Tri 1";
                    break;
                case "9":
                    semtriqtr_filter = "AND (st.IsPart5 OR st.IsPart6 OR st.IsPart7 OR st.IsPart8) ";
                    strReportPeriod = "Tri 2";
                    break;
                case "10":
                    semtriqtr_filter = "AND (st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12) ";
                    strReportPeriod = "Tri 3";
                    break;
            }
        }
        else if (ddl_term_type.SelectedValue == "3")
        {
            
            string qtrnum = rbl_qtr_selected.SelectedValue;
            switch (qtrnum)
            {
                case "4":
                    semtriqtr_filter = "AND (st.IsPart1 OR st.IsPart2 OR IsPart3) ";
                    strReportPeriod = "Qtr 1";
                    break;
                case "5":
                    semtriqtr_filter = "AND (st.IsPart4 OR st.IsPart5 OR IsPart6) ";
                    strReportPeriod = "Qtr 2";
                    break;
                case "6":
                    semtriqtr_filter = "AND (st.IsPart7 OR st.IsPart8 OR IsPart9) ";
                    strReportPeriod = "Qtr 3";
                    break;
                case "7":
                    semtriqtr_filter = "AND (st.IsPart10 OR st.IsPart11 OR IsPart12) ";
                    strReportPeriod = "Qtr 4";
                    break;
            }
        }
        else if (ddl_term_type.SelectedValue == "4")
        {

            string hexnum = rbl_hex_selected.SelectedValue;

            switch (hexnum)
            {
                case "11":
                    semtriqtr_filter = "AND (st.IsPart1 OR st.IsPart2) ";
                    strReportPeriod = "Hex 1";
                    break;
                case "12":
                    semtriqtr_filter = "AND (st.IsPart3 OR st.IsPart4) ";
                    strReportPeriod = "Hex 2";
                    break;
                case "13":
                    semtriqtr_filter = "AND (st.IsPart5 OR st.IsPart6) ";
                    strReportPeriod = "Hex 3";
                    break;
                case "14":
                    semtriqtr_filter = "AND (st.IsPart7 OR st.IsPart8) ";
                    strReportPeriod = "Hex 4";
                    break;
                case "15":
                    semtriqtr_filter = "AND (st.IsPart9 OR st.IsPart10) ";
                    strReportPeriod = "Hex 5";
                    break;
                case "16":
                    semtriqtr_filter = "AND (st.IsPart11 OR IsPart12) ";
                    strReportPeriod = "Hex 6";
                    break;
            }
        }

        // Same student filters as the print query, but the sort is written at the end of the
        // export query.
        switch (radioSelect)
        {
            case "S":
                qry3 = "AND s.IsMember = 1 AND s.Grade <> 98 AND s.StudentID BETWEEN " + seq_from + " AND " + seq_to + " ";
                break;
            case "R":
                qry3 = "AND s.StudentID IN (" + studentList + ") ";
                break;
            case "G":
                qry3 = "AND s.IsMember = 1 ";
                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    String kfrom = grade_from.Substring(1, 1);
                    String kto = grade_to.Substring(1, 1);
                    if (kfrom != "0" && kto == "0")
                    {
                        qry3 += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kfrom + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        qry3 += "AND s.KindergartenGroup BETWEEN " + kfrom + " AND " + kto + " AND s.Grade = 0 ";
                    }
                }
                else if (grade_from.Contains("K") && !grade_to.Contains("K"))
                {
                    String kfrom = grade_from.Substring(1, 1);
                    if (kfrom != "0")
                    {
                        qry3 += "AND (((s.KindergartenGroup BETWEEN " + kfrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }
                    else
                    {
                        qry3 += "AND ((s.KindergartenGroup = " + kfrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }
                }
                else
                {
                    qry3 += "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
                }
                break;
            case "A":
                qry3 = "AND s.IsMember = 1 AND s.Grade <> 98 AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " ";
                break;
        }

        // Export column list. GROUP BY on student, course and section collapses the section's day
        // rows, and SUM gives each DayN.
        string selectgrouprollup = "s.StudentID, s.LastName AS StudentLastName, s.FirstName AS StudentFirstName, s.MiddleName AS StudentMiddleName ";
        selectgrouprollup = selectgrouprollup + ", s.Grade ";
        selectgrouprollup = selectgrouprollup + ", tt.Tag";
        selectgrouprollup = selectgrouprollup + ", SPACE(12) AS Term";
        selectgrouprollup = selectgrouprollup + ", cs.TermCode";
        selectgrouprollup = selectgrouprollup + ", cs.Period";
        selectgrouprollup = selectgrouprollup + ", c.BlockLength";
        if (year >= 2021)
        {
            selectgrouprollup = selectgrouprollup + ", c.UserCourseID AS CourseNum";
        }
        else
        {
            selectgrouprollup = selectgrouprollup + ", sg.Courses AS CourseNum";
        }
        selectgrouprollup = selectgrouprollup + ", c.CourseName";
        if (year >= 2021)
        {
            // SectionID is the course ID followed by the section padded to two characters with
            // LPAD. Example: course "ENG10", section 3 gives "ENG1003".
            selectgrouprollup = selectgrouprollup + ", CONCAT(c.UserCourseID, LPAD(CAST(sg.Sections AS CHAR), 2, '0')) AS SectionID";
        }
        else
        {
            selectgrouprollup = selectgrouprollup + ", CONCAT(CAST(sg.Courses AS CHAR), LPAD(CAST(sg.Sections AS CHAR), 2, '0')) AS SectionID";
        }
        for (int i = 1; i <= daysInWeek; i++)
        {
            selectgrouprollup = selectgrouprollup + ", SUM(IF(csd.DayNumber=" + i + ", csd.IsDayMet, 0)) AS Day" + i + " ";
        }
        // DaysMet and Term are SPACE(12) columns that are filled in memory below.
        selectgrouprollup = selectgrouprollup + ", SPACE(12) AS DaysMet ";
        selectgrouprollup = selectgrouprollup + ", t.TeacherNumber";
        selectgrouprollup = selectgrouprollup + ", t.Teacher As Teacher1";
        selectgrouprollup = selectgrouprollup + ", alt1.Teacher as Teacher2";
        selectgrouprollup = selectgrouprollup + ", alt2.Teacher as Teacher3";
        selectgrouprollup = selectgrouprollup + ", alt3.Teacher as Teacher4";
        selectgrouprollup = selectgrouprollup + ", r.RoomNumber";
        selectgrouprollup = selectgrouprollup + ", r.Room";
        selectgrouprollup = selectgrouprollup + ", 0 AS SemTri";
        selectgrouprollup = selectgrouprollup + ", st.IsPart1";
        selectgrouprollup = selectgrouprollup + ", st.IsPart2";
        selectgrouprollup = selectgrouprollup + ", st.IsPart3";
        selectgrouprollup = selectgrouprollup + ", st.IsPart4";
        selectgrouprollup = selectgrouprollup + ", st.IsPart5";
        selectgrouprollup = selectgrouprollup + ", st.IsPart6";
        selectgrouprollup = selectgrouprollup + ", st.IsPart7";
        selectgrouprollup = selectgrouprollup + ", st.IsPart8";
        selectgrouprollup = selectgrouprollup + ", st.IsPart9";
        selectgrouprollup = selectgrouprollup + ", st.IsPart10";
        selectgrouprollup = selectgrouprollup + ", st.IsPart11";
        selectgrouprollup = selectgrouprollup + ", st.IsPart12";

        string qry6 = "";

        qry6 = "SELECT " + selectgrouprollup + " FROM " + schedulesTable + " sg ";
        qry6 = qry6 + "JOIN " + studentsTableName + " s ON sg.StuRefNum = s.StuRefNum ";
        qry6 = qry6 + "left join " + couSecTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID ";
        qry6 = qry6 + "left join " + coursesTable + " c ON cs.CourseNum = c.CourseNum ";
        qry6 = qry6 + "left join " + couSecDaysTable + " csd ON cs.CourseNum = csd.CourseNum AND cs.SectionID = csd.SectionID  ";
        qry6 = qry6 + "left join " + teachersTableName + @" t ON cs.Teacher = t.TeacherNumber ";
        qry6 = qry6 + "left join " + teachersTableName + @" alt1 ON cs.AdditionalTeacher1 =  alt1.TeacherNumber ";
        qry6 = qry6 + "left join " + teachersTableName + @" alt2 ON cs.AdditionalTeacher2 =  alt2.TeacherNumber ";
        qry6 = qry6 + "left join " + teachersTableName + @" alt3 ON cs.AdditionalTeacher3 =  alt3.TeacherNumber ";
        qry6 = qry6 + "left join " + roomsTableName + " r ON cs.Room = r.RoomNumber  ";
        qry6 = qry6 + "left join " + termsTableName + " st ON cs.TermCode = st.TermCode ";
        qry6 = qry6 + "left join " + tagTable + @" tt ON (tt.TagNumber = s.TagNumber) ";
        // Sections with no term, term code 0, a NULL or negative period, or period 255 are left
        // out.
        qry6 = qry6 + @"
WHERE
    s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + @"
    AND cs.Period >= 0 
    AND s.LastName <> '' 
    AND s.FirstName <> ''";

        qry6 = qry6 + @"
    AND cs.TermCode IS NOT NULL
    AND cs.TermCode <> 0
    AND cs.Period IS NOT NULL
    AND cs.Period <> 255
";

        qry6 = qry6 + qry3 + semtriqtr_filter;
        qry6 = qry6 + "GROUP BY sg.StuRefNum";
        qry6 = qry6 + ", sg.Courses";
        qry6 = qry6 + ", sg.Sections";
        // Rows arrive by student name and period. The in-memory sort below orders them again once
        // block copies are added.
        qry6 = qry6 + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName";
        qry6 = qry6 + ", cs.Period;";

        DataTable ds2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry6);

        DataTable ds3;
        // Empty copy that collects block-period rows, so ds2 isn't changed during its own loop.
        ds3 = ds2.Clone();

        //Load the rooms
        DataTable dtrms = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + roomsTableName);
        // Room names are filled into the array here but the export reads the Room column from the
        // query.
        Array.Clear(roomNames, 0, roomNames.Length);
        foreach (DataRow drrm in dtrms.Rows)
        {
            index = Convert.ToInt32(drrm["RoomNumber"]);
            roomNames[index] = drrm["Room"].ToString();
        }

        String s;
        foreach (DataRow dr in ds2.Rows)
        {
            s = "";
            for (int i = 1; i <= daysInWeek; i++)
            {
                // Example: labels M, T, W, R, F and a section meeting days 2 and 5 gives DaysMet "
                // T  F".
                if (Convert.ToBoolean(Convert.ToInt32(dr["Day" + i.ToString()])))
                {
                    s += dayDisplayArray[i];
                }
                else
                {
                    s += " ";
                }
            }
            dr["DaysMet"] = s;

            //get the flags for sem, tri, or qtr of this class line item
            index = Convert.ToInt32(dr["TermCode"]);
            s = ScheduleUtils_thread_safe.GenerateTermDisplayName(index, index);
            dr["Term"] = s;
            // SemTri drives the sort below and is then dropped from the export.
            dr["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(studyHallSortPriority, index);

            index = Convert.ToInt32(dr["BlockLength"]);
            if (index > 0)
            {
                // Same block rule as for printing: one copy per extra period up to periodsPerDay,
                // each with BlockLength 0.
                for (int g = 1; g <= index; g++)
                {
                    int newperiod = Convert.ToInt32(dr["Period"]) + g;
                    if (newperiod <= periodsPerDay)
                    {
                        //print the new line
                        DataRow newRow = ds3.NewRow();
                        newRow["StudentID"]          = dr["StudentID"];
                        newRow["StudentLastName"]    = dr["StudentLastName"];
                        newRow["StudentFirstName"]   = dr["StudentFirstName"];
                        newRow["StudentMiddleName"]  = dr["StudentMiddleName"];
                        newRow["Grade"]              = dr["Grade"];
                        newRow["Tag"]                = dr["Tag"];
                        newRow["Term"]               = dr["Term"];
                        newRow["TermCode"]           = dr["TermCode"];
                        newRow["Period"]             = newperiod;
                        newRow["BlockLength"]        = 0;
                        newRow["CourseNum"]          = dr["CourseNum"];
                        newRow["CourseName"]         = dr["CourseName"];
                        newRow["SectionID"]          = dr["SectionID"];
                        for (int x = 1; x <= daysInWeek; x++)
                        {
                            newRow["Day" + x.ToString()] = dr["Day" + x.ToString()];
                        }
                        newRow["DaysMet"]            = dr["DaysMet"];
                        newRow["TeacherNumber"]      = dr["TeacherNumber"];
                        newRow["Teacher1"]           = dr["Teacher1"];
                        newRow["RoomNumber"]         = dr["RoomNumber"];
                        newRow["Room"]               = dr["Room"];
                        newRow["SemTri"]             = dr["SemTri"];
                        for (int y = 1; y <= 12; y++)
                        {
                            newRow["IsPart" + y.ToString()] = dr["IsPart" + y.ToString()];
                        }


                        //add this new line to the array
                        ds3.Rows.Add(newRow);
                    }
                }
            }
        }

        // Copies are added to ds2 only after the loop has finished.
        foreach (DataRow dr in ds3.Rows)
        {
            ds2.ImportRow(dr);
        }

        DataView dvexport = new DataView(ds2) {
            Sort = "StudentLastName, StudentFirstName, SemTri, Period, TermCode, DaysMet DESC, CourseName"
        };
        // ToTable copies the rows in sorted order into a new table, which replaces ds2.
        ds2 = dvexport.ToTable();

        // Helper columns used only while building or sorting are removed. Day columns are dropped
        // for as many as exist, up to Day12; the other columns are always there.
        ds2.Columns.Remove("BlockLength");
        if (ds2.Columns.IndexOf("Day1") >= 0)
            ds2.Columns.Remove("Day1");
        if (ds2.Columns.IndexOf("Day2") >= 0)
            ds2.Columns.Remove("Day2");
        if (ds2.Columns.IndexOf("Day3") >= 0)
            ds2.Columns.Remove("Day3");
        if (ds2.Columns.IndexOf("Day4") >= 0)
            ds2.Columns.Remove("Day4");
        if (ds2.Columns.IndexOf("Day5") >= 0)
            ds2.Columns.Remove("Day5");
        if (ds2.Columns.IndexOf("Day6") >= 0)
            ds2.Columns.Remove("Day6");
        if (ds2.Columns.IndexOf("Day7") >= 0)
            ds2.Columns.Remove("Day7");
        if (ds2.Columns.IndexOf("Day8") >= 0)
            ds2.Columns.Remove("Day8");
        if (ds2.Columns.IndexOf("Day9") >= 0)
            ds2.Columns.Remove("Day9");
        if (ds2.Columns.IndexOf("Day10") >= 0)
            ds2.Columns.Remove("Day10");
        if (ds2.Columns.IndexOf("Day11") >= 0)
            ds2.Columns.Remove("Day11");
        if (ds2.Columns.IndexOf("Day12") >= 0)
            ds2.Columns.Remove("Day12");
        ds2.Columns.Remove("TermCode");
        ds2.Columns.Remove("SemTri");
        ds2.Columns.Remove("IsPart1");
        ds2.Columns.Remove("IsPart2");
        ds2.Columns.Remove("IsPart3");
        ds2.Columns.Remove("IsPart4");
        ds2.Columns.Remove("IsPart5");
        ds2.Columns.Remove("IsPart6");
        ds2.Columns.Remove("IsPart7");
        ds2.Columns.Remove("IsPart8");
        ds2.Columns.Remove("IsPart9");
        ds2.Columns.Remove("IsPart10");
        ds2.Columns.Remove("IsPart11");
        ds2.Columns.Remove("IsPart12");

        return ds2;
    }

    /// <summary>
    /// Ticking email unlocks reply-to, the copy boxes, attachments and email-to-student, and loads
    /// the building's saved message for this report into the editor. Unticking locks them again and
    /// clears the copy boxes and the email-to-student tick.
    /// </summary>
    protected void cb_email_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_email.Checked == true)
        {
            txt_reply_to.CssClass = "textbox";
            txt_reply_to.Enabled = true;
            txt_cc.CssClass = "textbox";
            txt_cc.Enabled = true;
            txt_bcc.CssClass = "textbox";
            txt_bcc.Enabled = true;
            FileUpload1.Enabled = true;
            FileUpload2.Enabled = true;
            cb_email_student.Enabled = true;
            rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Schedules));
            ph_email_message.Visible = true;
            // The email panel is an update panel, so it has to be refreshed for the changes to
            // reach the page in a partial postback.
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
            cb_email_student.Enabled = false;
            cb_email_student.Checked = false;
            ph_email_message.Visible = false;
            up_Email.Update();

        }
    }

    /// <summary>
    /// Saves the options as preferences, stores the user ID in a hidden field, builds the data and
    /// binds the student repeater, whose item handler binds each student's lines.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        PrireTia.Common.SavePreference("PrintSchedules_IncludeStudyHalls", cb_include_study_halls.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_PrintSchedulesByDay", cb_print_schedules_by_day.Checked);
        PrireTia.Common.SavePreference("Schedules_FormHeight", rbl_printfmt.SelectedValue);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeAdvisor2", cb_include_second_advisor.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeContacts", cb_include_contacts.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeTag", cb_include_tag.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeDays", cb_include_days.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_ShowAllTeachers", cb_show_all_teachers.Checked);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentTermType", ddl_term_type.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentSem", rbl_sem_selected.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentTri", rbl_tri_selected.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentQtr", rbl_qtr_selected.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentHex", rbl_hex_selected.SelectedValue);

        // The session must hold a CurrentUserSettings object under currUserObject.
        int user_id = ((CurrentUserSettings)Session["currUserObject"]).UserID;
        hdn_login_user_id.Value = user_id.ToString();

        //execute the query to create the data set
        DataSet ds = create_result_sets();

        rpt_students.DataSource = ds.Tables[0].DefaultView;
        rpt_students.DataBind();
        // Print is enabled only when at least one student row came back. Email becomes available
        // whenever contacts are included, whether or not rows were found.
        if (ds.Tables[0].Rows.Count > 0)
        {
            if (cb_include_contacts.Checked)
            {
                cb_email.Enabled = true;
            }
            btn_print.Enabled = true;
        }
        else
        {
            if (cb_include_contacts.Checked)
            {
                cb_email.Enabled = true;
            }
            btn_print.Enabled = false;
        }
        // Refreshes the data panel so the new repeater output reaches the page.
        update_panel_data.Update();
    }

    protected void btn_export_Click(object sender, EventArgs e)
    {
        // These session keys, set before the call, describe the file for
        // Common.ExportFile_To_Text: its name, a comma delimiter and no header rows.
        Session["ExportFileName"] = "Print_Schedules.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);

        // Save the filter and sort values
        PrireTia.Common.SavePreference("PrintSchedules_IncludeStudyHalls", cb_include_study_halls.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_PrintSchedulesByDay", cb_print_schedules_by_day.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeAdvisor2", cb_include_second_advisor.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeContacts", cb_include_contacts.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeTag", cb_include_tag.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeDays", cb_include_days.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_ShowAllTeachers", cb_show_all_teachers.Checked);
        PrireTia.Common.SavePreference("Schedules_FormHeight", rbl_printfmt.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentTermType", ddl_term_type.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentSem", rbl_sem_selected.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentTri", rbl_tri_selected.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentQtr", rbl_qtr_selected.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentHex", rbl_hex_selected.SelectedValue);

        DataTable ds = create_export();

        // The built table goes into the session just before the export call that reads it.
        Session["ExportFileDataTable"] = ds;
        Common.ExportFile_To_Text();

    }

    /// <summary>
    /// Picks the state-reporting block or the other block for every item type. For data items it
    /// also sets contact, tag and second-address visibility and binds the nested schedule repeater.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

        PlaceHolder ph_non_marss = (PlaceHolder)e.Item.FindControl("ph_non_marss");
        PlaceHolder ph_marss = (PlaceHolder)e.Item.FindControl("ph_marss");

        // lic_StateRpting 1 shows ph_marss, which displays the alternate ID column of the student
        // row.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
        {
            ph_marss.Visible = true;
            ph_non_marss.Visible = false;
        }
        else
        {
            ph_marss.Visible = false;
            ph_non_marss.Visible = true;
        }

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            //off the bat, hide guardian/contact lines that are empty
            Label lbl_contact_address2 = (Label)e.Item.FindControl("lbl_contact_address2");
            PlaceHolder ph_contact_address2 = (PlaceHolder)e.Item.FindControl("ph_contact_address2");

            PlaceHolder ph_contact = (PlaceHolder)e.Item.FindControl("ph_contact");
            PlaceHolder ph_contact_info = (PlaceHolder)e.Item.FindControl("ph_contact_info");
            PlaceHolder ph_contact_csz = (PlaceHolder)e.Item.FindControl("ph_contact_csz");

            PlaceHolder ph_tag = (PlaceHolder)e.Item.FindControl("ph_tag");
            PlaceHolder ph_no_tag = (PlaceHolder)e.Item.FindControl("ph_no_tag");

            ph_tag.Visible = cb_include_tag.Checked; 
            ph_no_tag.Visible = !(cb_include_tag.Checked);

            // The second address line is shown only when its bound label has text.
            if (lbl_contact_address2.Text != "")
            {
                ph_contact_address2.Visible = true;
            } 
            else
            {
                ph_contact_address2.Visible = false;
            }

            // Contact blocks follow the include-contacts option on every row.
            if (!cb_include_contacts.Checked)
            {
                ph_contact.Visible = false;
                ph_contact_info.Visible = false;
                ph_contact_csz.Visible = false;
            }else
            {
                ph_contact.Visible = true;
                ph_contact_info.Visible = true;
                ph_contact_csz.Visible = true;
            }

            DataRowView drv = ((DataRowView)e.Item.DataItem);

            // CreateChildView with the relation name returns just the Schedules rows whose
            // StuRefNum matches this student row.
            DataView dvschlines = drv.CreateChildView("StuRefNum");

            Repeater rpt1 = (Repeater)e.Item.FindControl("rpt_schedule");
            rpt1.DataSource = dvschlines;
            rpt1.DataBind();
        }

    }

    /// <summary>
    /// Returns the label set by the last data build in this request, for use in the markup.
    /// </summary>
    protected string ReportPeriod()
    {
        return strReportPeriod;
    }

    /// <summary>
    /// Today's date in the current culture's short date format.
    /// </summary>
    protected string ReportDate()
    {
        DateTime date1 = DateTime.Now;

        string t2 = date1.ToShortDateString();
        return t2;
    }

    /// <summary>
    /// Regular lines (flag 0) get colspan 1 at position 0 and 3 elsewhere. Study-hall lines swap
    /// these, so both layouts span four columns.
    /// </summary>
    protected string StudyHallColspan(int position, object shflag)
    {
        string str1 = shflag.ToString();
        if (position == 0)
        {
            return (str1 == "0" ? "1" : "3");
        }
        else
        {
            return (str1 == "0" ? "3" : "1");
        }
        
    }

    /// <summary>
    /// Regular lines show their day grid, and study-hall lines show the room text with carets as
    /// non-breaking spaces. In by-day mode every line shows its day grid, which for a study hall is
    /// one day label.
    /// </summary>
    protected string StudyHallDescription(object shflag, object shdesc, object daygrid) {
        string str1 = shflag.ToString();
        if (!cb_print_schedules_by_day.Checked)
        {
            return (str1 == "0" ? daygrid.ToString() : shdesc.ToString().Replace("^", "&nbsp;"));
        } else
        {
            return (daygrid.ToString());
        }
    }

    /// <summary>
    /// Reads SortScheduleByPreference from the first admin-info row and returns 0 when there is
    /// none. create_result_sets treats 0 or 2 as quarter grouping.
    /// </summary>
    protected int GetSemTriSortPreference()
    {
        int sortPriority = 0;
        string tableAdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SortScheduleByPreference FROM " + tableAdminInfo + "");
        if (dt.Rows.Count > 0)
        {
            sortPriority = Convert.ToInt32(dt.Rows[0]["SortScheduleByPreference"].ToString());
        }
        return sortPriority;
    }

    /// <summary>
    /// Returns the HTML that closes one student's table, chosen by print format. Format 1 closes
    /// the table and breaks the page. Format 2 fits two per page: the first schedule is padded to
    /// 26 rows without a break and the second ends with a break, tracked through pgtop. Format 3
    /// pads to 50 rows, adds footer lines in small monospace and breaks the page.
    /// </summary>
    protected string PageHandling(Object lct , Object pt1 , Object pt2  , Object pt3 , Object pt4)
    {
        String code = "";
        int lastLineInt = Convert.ToInt16(lct.ToString());
        string formatPostback = rbl_printfmt.SelectedValue;
        switch (formatPostback)
        {
            case "1":
                code = "</table><p style=\"page-break-after:always\"></p>";
                break;

            case "2":
                if (pgtop == 0)
                {
                    // Example: a first schedule of 20 lines gets 6 blank rows; 26 lines or more
                    // get none.
                    for (int i = lastLineInt; i < 26; ++i)
                    {
                        code += "<tr><td>&nbsp;</td></tr>";
                    }
                    code = code + "</table>";
                    pgtop = 1;
                }
                else
                {
                    code = "</table><p style=\"page-break-after:always\"></p>";
                    pgtop = 0;
                }
                break;

            case "3":
                // Example: 42 lines get 8 blank rows before the footer.
                for (int j = lastLineInt; j < 50; ++j)
                {
                    code = code + "<tr><td colspan=7>&nbsp;</td></tr>";
                }
                code = code + "<tr><td>&nbsp;</td><td colspan=6 class=\"data\" style=\"font-size: 8px; font-family: 'Courier New', Courier, monospace\">" + pt1.ToString() + "</td></tr>";
                code = code + "<tr><td>&nbsp;</td><td colspan=6 class=\"data\" style=\"font-size: 8px; font-family: 'Courier New', Courier, monospace\">" + pt2.ToString() + "</td></tr>";
                // pt1, pt2 and pt4 always print; pt3 prints only when it isn't empty.
                if (pt3.ToString().Length > 0)  //add the third line of the report if a third contact exists
                    code = code + "<tr><td>&nbsp;</td><td colspan=6 class=\"data\" style=\"font-size: 8px; font-family: 'Courier New', Courier, monospace\">" + pt3.ToString() + "</td></tr>";
                code = code + "<tr><td>&nbsp;</td><td colspan=6 class=\"data\" style=\"font-size: 8px; font-family: 'Courier New', Courier, monospace\">" + pt4.ToString() + "</td></tr>";
                code = code + "</table><p style=\"page-break-after:always\"></p>";

                break;
        }
        return code;

    }

    /// <summary>
    /// An empty locker number gives a single space; otherwise the result is "Locker - " followed by
    /// the number.
    /// </summary>
    protected string LockerDisplay(Object lckn)
    {
        return ((lckn.ToString().Length <= 0) ? " " : "Locker - " + lckn);
    }

    /// <summary>
    /// Six-character combinations are split into pairs, for example "123456" becomes "Comb -
    /// 12-34-56". Other non-empty values are shown as they are, and an empty one gives &amp;nbsp;.
    /// </summary>
    protected string LockerComboDisplay(Object lockercombo)
    {
        string str2 = lockercombo.ToString();
        return (str2.Length > 0 ? (str2.Length == 6 ? "Comb - " + str2.Substring(0, 2) + "-" + str2.Substring(2, 2) + "-" + str2.Substring(4, 2): "Comb - " + str2) : "&nbsp;");
    }

    /// <summary>
    /// Adds the heading only when there is a value, for example ("Bus ", 12) gives "Bus 12"; an
    /// empty value gives &amp;nbsp;.
    /// </summary>
    protected string DisplayOnlyIfNotBlank(string hdg, Object txt)
    {
        string str2 = txt.ToString();
        return (str2.Length > 0 ? hdg + str2 : "&nbsp;");
    }

    /// <summary>
    /// With email on, saves the reply-to address and, outside picked-student mode, stores the
    /// message body as the building's report message. Then saves the preferences, writes each
    /// rendered schedule block into the temporary table and passes the main content placeholder to
    /// printschedulesoutput.
    /// </summary>
    protected void btn_print_Click(object sender, EventArgs e)
    {
        //Record Email Settings
        if (cb_email.Checked == true)
        {
            //Record Email Settings
            Common.SavePreference("StudentSchedule_ReplyTo", txt_reply_to.Text);
            string emailMessage = rad_editor_email_body.Content;
            if (rbl_select.SelectedValue != "R")
            { 
                // Messages of up to 5,000,000 UTF-8 bytes are saved; larger ones only raise a
                // browser alert, and printing goes on.
                if (System.Text.Encoding.UTF8.GetByteCount(emailMessage) > 5000000)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Message Too Large", "<script language='javascript'>alert('The Message is to large to be saved in the database.');</script>", false);
                }
                else
                { 
                    Email_reports_preferences.UpdateReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Schedules), emailMessage);
                }
            }
        }

        PrireTia.Common.SavePreference("PrintSchedules_IncludeStudyHalls", cb_include_study_halls.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_PrintSchedulesByDay", cb_print_schedules_by_day.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeAdvisor2", cb_include_second_advisor.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeContacts", cb_include_contacts.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeTag", cb_include_tag.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_IncludeDays", cb_include_days.Checked);
        PrireTia.Common.SavePreference("PrintSchedules_ShowAllTeachers", cb_show_all_teachers.Checked);
        PrireTia.Common.SavePreference("Schedules_FormHeight", rbl_printfmt.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentTermType", ddl_term_type.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentSem", rbl_sem_selected.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentTri", rbl_tri_selected.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentQtr", rbl_qtr_selected.SelectedValue);
        PrireTia.Common.SavePreference(Convert.ToInt16(Session["schoolSpecsYear"]) + 1, "Schedules_CurrentHex", rbl_hex_selected.SelectedValue);

        // The temporary-table rows are written before the PDF call.
        CreateHtmlForTempTable();

        printschedulesoutput schedulesObject = new printschedulesoutput();
        schedulesObject.DoSchedulesExportPDF((ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main"));
    }

    /// <summary>
    /// Loads the building's student names with the all-terms, future and course flags on, passing
    /// limit and expression as given.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression)
    {
        bool require_all_terms = true;
        bool include_future = true;
        bool include_courses = true;
        return NorleTro.Student.LoadStudentNamesBuilding(require_all_terms, limit, expression, include_future, include_courses);
    }

    /// <summary>
    /// Supplies the student combo's on-demand list. In the district it returns only a message;
    /// otherwise it lists up to 150 students matching the cleaned typed text, showing FullName with
    /// StudentID as the value.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        if (Lic_Specs.LoggedIntoDistrict() == true)
        {
            e.Message = "Please log into a building.";
            return;
        }

        string limit = "LIMIT " + 150.ToString();
        DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text));

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Adds the chosen student to the picked list; an empty value adds nothing. The combo is then
    /// cleared and focused for the next search.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string studentID = wc_students.SelectedValue;

        if (studentID != "")
        {
            ListItem item = new ListItem();
            item.Value = studentID;
            item.Text = wc_students.Text;
            lbox_student_sub.Items.Add(item);
            lbox_student_sub.DataBind();
        }
        wc_students.Text = "";
        wc_students.Focus();
    }

    /// <summary>
    /// For the header, the days column follows the include-days option. For data items, the days
    /// cell follows it too, the separator shows when NewDayLine reads "1", and each additional
    /// teacher shows only with show-all-teachers on and a non-empty name.
    /// </summary>
    protected void rpt_schedule_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Header)
        {
            //set the header line to be visibile or not (based upon the Include days check box) for print/export
            PlaceHolder ph_days_header = (PlaceHolder)e.Item.FindControl("ph_days_header");
            ph_days_header.Visible = (cb_include_days.Checked) ? true : false;
        }

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Label lbl_new_day_line = (Label)e.Item.FindControl("lbl_new_day_line");

            Label lbl_additional_teacher_1 = (Label)e.Item.FindControl("lbl_additional_teacher_1");
            Label lbl_additional_teacher_2 = (Label)e.Item.FindControl("lbl_additional_teacher_2");
            Label lbl_additional_teacher_3 = (Label)e.Item.FindControl("lbl_additional_teacher_3");

            PlaceHolder ph_new_day_line = (PlaceHolder)e.Item.FindControl("ph_new_day_line");
            PlaceHolder ph_display_days = (PlaceHolder)e.Item.FindControl("ph_display_days");

            PlaceHolder ph_additional_teacher_1 = (PlaceHolder)e.Item.FindControl("ph_additional_teacher_1");
            PlaceHolder ph_additional_teacher_2 = (PlaceHolder)e.Item.FindControl("ph_additional_teacher_2");
            PlaceHolder ph_additional_teacher_3 = (PlaceHolder)e.Item.FindControl("ph_additional_teacher_3");

            if (cb_include_days.Checked)
            {
                ph_display_days.Visible = true;
            }
            else
            {
                ph_display_days.Visible = false;
            }

            ph_new_day_line.Visible = false;
            // The hidden label carries the NewDayLine value set in create_result_sets.
            if (lbl_new_day_line.Text == "1")
            {
                ph_new_day_line.Visible = true;
            }

            if (cb_show_all_teachers.Checked)
            {
                if (lbl_additional_teacher_1.Text.Length > 0)
                {
                    ph_additional_teacher_1.Visible = true;
                }
                else
                {
                    ph_additional_teacher_1.Visible = false;
                }

                if (lbl_additional_teacher_2.Text.Length > 0)
                {
                    ph_additional_teacher_2.Visible = true;
                }
                else
                {
                    ph_additional_teacher_2.Visible = false;
                }

                if (lbl_additional_teacher_3.Text.Length > 0)
                {
                    ph_additional_teacher_3.Visible = true;
                }
                else
                {
                    ph_additional_teacher_3.Visible = false;
                }
            }
            else
            {
                ph_additional_teacher_1.Visible = false;
                ph_additional_teacher_2.Visible = false;
                ph_additional_teacher_3.Visible = false;
            }

        }
    }

	/// <summary>
	/// Including contacts makes email available. Excluding them unticks email and locks and clears
	/// the email controls the same way cb_email_CheckedChanged does on untick.
	/// </summary>
	protected void cb_include_contacts_CheckedChanged(object sender, EventArgs e) {
		if (cb_include_contacts.Checked) {
			cb_email.Enabled = true;
			up_Email.Update();
		} else {
			cb_email.Checked = false;
			cb_email.Enabled = false;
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
			cb_email_student.Enabled = false;
			cb_email_student.Checked = false;
			ph_email_message.Visible = false;
			up_Email.Update();
		}
	}

	 protected void CreateHtmlForTempTable() {

		 // renders the schedules and stores each student/contact schedule block in the temp table

		 string stu_sch_email_tbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("EmailSchedules_Temp");
		 // Each stored row is tagged with the current user's ID and the insert time.
		 int ur = ((CurrentUserSettings)Session["currUserObject"]).UserID;

		 System.Text.StringBuilder sb = new System.Text.StringBuilder();
		 // Renders the student repeater as it stands into a string, not into the response.
		 HtmlTextWriter htmlText = new HtmlTextWriter(new StringWriter(sb));
		 this.rpt_students.RenderControl(htmlText);

		 String contents = sb.ToString();

		 String beginDiv = "<div id=\"div_start_record\"";
		 String endDiv = "<div id=\"div_end_record\" style=\"display:none\"></div>";

		 String[] stringSeparators = new string[] { beginDiv, endDiv };
		 // Splitting on the start and end markers gives each record's inner HTML as one piece,
		 // with the markup between records as other pieces. Empty pieces are dropped.
		 string[] results = contents.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);

		 foreach (var item in results)
		 {
			 string mm = item.ToString();

			 // A record has to carry StuRefNum='n' FamRefNum='n' in that order, with one space
			 // between them; case is ignored. Pieces with no match give empty groups and are not
			 // stored.
			 string expression = @"StuRefNum='(?<StuRefNum>[0-9]+)' FamRefNum='(?<FamRefNum>[0-9]+)'";
			 System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(expression, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			 System.Text.RegularExpressions.Match match = reg.Match(mm);

			 string displayValue = match.Groups["StuRefNum"].ToString();
			 string displayValueFamRef = match.Groups["FamRefNum"].ToString();

			 if (displayValue != "" && displayValueFamRef != "")
			 {
			 //add to the database one at a time
			 long line = Convert.ToInt64(displayValue);
			 long lineFamRef = Convert.ToInt64(displayValueFamRef);

			 // The split removed both markers, so they are put back around the piece. The start
			 // marker was cut before its remaining attributes, which is why a space goes in
			 // between.
			 String schedule = beginDiv + " " + mm + endDiv;

			 // Backslashes are doubled before quotes are escaped, so the backslashes added for
			 // quotes aren't doubled again. Example: a'b\c becomes a\'b\\c inside the quoted
			 // value.
			 schedule = schedule.Replace(@"\", @"\\").Replace("'", @"\'");
			 
			 // One insert runs for each record, through its own call.
			 TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + stu_sch_email_tbl + " "+
				 "(StuRefNum, FamRefNum, SchedulesHTML, UserRecordNumber, UpdateDate) "+
				 "VALUES ("+ line + ", " + lineFamRef + ", '" + schedule + "', " + ur +", Now());");
		 }
		 }
	 }
}
