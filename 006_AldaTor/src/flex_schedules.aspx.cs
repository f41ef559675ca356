/*
 * Code-behind for a teacher page that manages flex-time offerings. The teacher picks a flex time,
 * then sees their own offerings and the students in the selected one, shown as a nested repeater.
 * Handlers let the teacher add, edit, copy and delete offerings, build reusable student rosters,
 * change the students in other teachers' offerings, email the students in an offering and export
 * it as CSV. Four DataTables kept in ViewState hold the student picks between postbacks. Each
 * editor moves students between an available list box on the left and a selected grid on the
 * right. Page_Load must fill and select the flex-time list before LoadOfferings and
 * LoadFlexDataList run, because both read that selection. Handlers then refresh only the update
 * panels they touch.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;

using TelmeLio;
using ZENRETIXAutoSchool;
using PrireTia;
using PrireTia2;
using GalmeNia;
using ZENRETIXGen;
using AldaTor;
using NorleTro;
using System.Net.Mail;

public partial class flex_schedules : System.Web.UI.Page
{
    /// <summary>
    /// Today's date as month/day/year text, built once for each page instance in the constructor.
    /// LoadFlexTimes builds the same text again locally when it compares dates.
    /// </summary>
    private string todays_date;

    public flex_schedules()
    {
        // The parts are joined with slashes and are not zero-padded, so month 3 and day 7 give
        // "3/7/" followed by the four-digit year.
        string[] mmddyyyy = { (DateTime.Now.Date.Month.ToString()), "/", (DateTime.Now.Date.Day.ToString()), "/", (DateTime.Now.Date.Year.ToString()) };
        todays_date = string.Concat(mmddyyyy);
    }

    /// <summary>
    /// Students picked for the offering being added or edited. The columns are IsLocked,
    /// IsStudentSignUp, StuRefNum and StudentName, taken from the empty template that Page_Load
    /// builds or from the query in lb_update_offering_Click. The table is stored in ViewState so
    /// the picks survive each postback. btn_save_Click writes from the bound grid, not from this
    /// table, so the grid must be rebound after every change here.
    /// </summary>
    public DataTable p_dt_selected_students 
    { 
        get
        {
            // Casting a missing ViewState entry to DataTable gives null without an error, so
            // before Page_Load stores the template this getter returns null and any caller that
            // adds rows would fail.
            DataTable dt = (DataTable)ViewState["dt_selected_students"];
            if (dt != null)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }
        set
        {
            ViewState["dt_selected_students"] = value;
        }
    }

    /// <summary>
    /// Students in the roster being edited, with columns StuRefNum and StudentName.
    /// LoadStudents("Roster") replaces the whole table with the saved roster's members each time a
    /// roster or filter changes. The click handlers then add and remove single rows.
    /// </summary>
    public DataTable p_dt_selected_students_roster
    {
        get
        {
            // A missing entry reads as null, which this getter returns unchanged.
            var sessionValue = ViewState["dt_selected_students_roster"];
            if (sessionValue != null)
            {
                return (DataTable)sessionValue;
            }
            else
            {
                return null;
            }
        }
        set
        {
            ViewState["dt_selected_students_roster"] = value;
        }
    }

    /// <summary>
    /// Students in another teacher's offering, as edited in the staff offerings panel.
    /// LoadStudentsStaffOfferings replaces it from the database whenever an offering is chosen, and
    /// the add, select-all and remove handlers change it in between.
    /// </summary>
    public DataTable p_dt_selected_students_staff_offerings 
    { 
        get
        {
            DataTable dt = (DataTable)ViewState["dt_selected_students_staff_offerings"];
            if (dt != null)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }
        set
        {
            ViewState["dt_selected_students_staff_offerings"] = value;
        }
    }

    /// <summary>
    /// Students who will be copied along with an offering into other flex times. LoadStudentsCopy
    /// fills it according to the copy filter, and lb_student_name_copy_Click removes rows from it
    /// by grid index.
    /// </summary>
    public DataTable p_dt_selected_students_copy
    {
        get
        {
            DataTable dt = (DataTable)ViewState["dt_selected_students_copy"];
            if (dt != null)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }
        set
        {
            ViewState["dt_selected_students_copy"] = value;
        }
    }
    # region Events

    /// <summary>
    /// Builds the page on the first request only. Later postbacks rely on control state and the
    /// ViewState tables, and the event handlers refresh whatever they change.
    /// </summary>
    protected void Page_Load(Object sender, EventArgs e)
    {
        // Registering the export button makes its click do a full postback instead of a partial
        // update from inside the update panels. It is done on every request, not only the first.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        if (!IsPostBack)
        {
            // substitute redirector
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false)
            {
                // Convert.ToInt32 of a missing session value gives 0, so users with no substitute
                // number pass this check. A substitute is only let through when the gradebook
                // access flag is true.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // The office switch is read from the first row of the admin info table. The flex-time
            // panel is built only when the switch is on, and otherwise the disabled message is
            // shown.
            string tablenameAsys = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
            if (Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeachersFlexSchedules FROM " + tablenameAsys + ";").Rows[0]["IsAllowTeachersFlexSchedules"]))
            {
                # region Page Load

                // This must run first, because it fills lbox_flex_schedules and selects an item,
                // and both later loaders read that selection.
                LoadFlexTimes();

                // An empty flex-time list means the office has defined no flex times. The data
                // panel is then hidden and LoadOfferings and LoadFlexDataList are skipped, since
                // both need a selected flex time.
                if (lbox_flex_schedules.Items.Count == 0)
                {
                    pnl_flex_times_loaded_NOT.Visible = true;
                    pnl_flex_times_loaded.Visible = false;
                    lbl_no_access_to_page.Text = "Flex times have not been defined in the office.";
                    lbl_no_access_to_page.CssClass = "label";
                }
                else
                {
                    // flex time tab
                    pnl_flex_times_loaded_NOT.Visible = false;
                    pnl_flex_times_loaded.Visible = true;
                    // LoadOfferings runs before LoadFlexDataList because the data list checks how
                    // many items lbox_offerings holds and reads its selection, which LoadOfferings
                    // sets to the first offering.
                    LoadOfferings();
                    LoadFlexDataList();

                    //table names
                    string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

                    // build the gvw_selected_students
                    string sqlPT = "SELECT IsLocked "
                                 + ", IsStudentSignUp "
                                 + ", StuRefNum "
                                 + ", '' AS StudentName "
                                 + "FROM " + tablename + " "
                                 + "WHERE OfferingID = -1;";
                    // No offering uses the ID -1 in the normal case, so this query returns the
                    // four columns with no rows. That gives an empty template with the right
                    // schema, which the add handlers fill through NewRow.
                    p_dt_selected_students = DataAccess.RunSqlQuerywithDataTable(sqlPT);

                    // build the gvw_selected_students_roster
                    string tablename2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Rosters_Students");
                    string sqlPT2 = "SELECT StuRefNum "
                                  + ", '' AS StudentName "
                                  + "FROM " + tablename2 + " "
                                  + "WHERE RosterID = -1;";
                    // The same trick gives an empty roster template with StuRefNum and
                    // StudentName, so roster rows can be added before any roster is loaded.
                    p_dt_selected_students_roster = DataAccess.RunSqlQuerywithDataTable(sqlPT2);
                }
                # endregion
            }
            else
            {
                pnl_flex_times_loaded_NOT.Visible = true;
                pnl_flex_times_loaded.Visible = false;
                lbl_no_access_to_page.Text = "Flex Schedules has been disabled.";
                // The red label style sets this message apart from the softer notice shown when no
                // flex times are defined.
                lbl_no_access_to_page.CssClass = "label_red";
            }
            // The main panel is refreshed here so that whichever panel was made visible is sent to
            // the browser.
            update_panel_main.Update();

            // A nonzero office user ID makes the page read-only. DisableControls has to run after
            // the loaders, because they make the offering commands visible again.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }
        }
    }


    # endregion
    # region Procedures

    /// <summary>
    /// Hides every edit command, disables emailing and disables the data panel. It runs after
    /// LoadFlexTimes and LoadOfferings, on the first load and on each flex-time change, because
    /// those loaders set the add, update, delete, copy and staff commands visible again.
    /// </summary>
    protected void DisableControls()
    {
        lb_add_offering.Visible = false;
        lb_update_offering.Visible = false;
        lb_copy_offering.Visible = false;
        lb_delete_offering.Visible = false;

        lb_student_rosters.Visible = false;
        lb_staff_offerings.Visible = false;

        btn_email.Enabled = false;

        pnl_data.Enabled = false;

        update_panel_main.Update();
    }

    /// <summary>
    /// Shows the selected offering of the selected flex time in rpt_offerings, or clears it. The
    /// print, export and email buttons are enabled only when the teacher has at least one offering
    /// in that flex time. It needs lbox_flex_schedules to have a selected item, because
    /// SelectedItem.Text is read first.
    /// </summary>
    protected void LoadFlexDataList()
    {
        // get
        string text = lbox_flex_schedules.SelectedItem.Text;

        // set
        lbl_flex_time_data.Text = text;

        // The item count stands in for a selection here, because LoadOfferings selects index 0
        // whenever it loads any rows.
        if (lbox_offerings.Items.Count > 0)
        {
            // get data
            DataSet ds = GetStudentsOfferingData();

            // set
            rpt_offerings.DataSource = ds.Tables["Offerings"].DefaultView;
            // Binding the outer repeater fires rpt_offerings_ItemDataBound for each offering row,
            // and that handler binds the nested student repeater through the data relation.
            rpt_offerings.DataBind();

            // allow
            btn_print.Enabled = true;
            btn_export.Enabled = true;
            btn_email.Enabled = true;
        }
        else
        {
            // clear
            rpt_offerings.DataSource = new DataTable();
            // An empty DataTable clears the repeater. Its footer still binds, so the footer logic
            // in rpt_offerings_ItemDataBound can show its no-data label.
            rpt_offerings.DataBind();

            // disallow
            btn_print.Enabled = false;
            btn_export.Enabled = false;
            btn_email.Enabled = false;
        }

        update_panel_data.Update();
    }

    /// <summary>
    /// Builds a two-table DataSet for the selected flex time and offering. "Offerings" holds one
    /// header row with room, privacy and capacity, and "Students" holds the enrolled students with
    /// their lock, sign-up and email columns. LoadFlexDataList binds the DataSet to the nested
    /// repeaters, and btn_send_email_Click uses its Students table as the mail list.
    /// </summary>
    protected DataSet GetStudentsOfferingData()
    {
        // tables
        string tablenameFlexSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tablenameRooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tablenameContactsOther = "StuContactRefOther";

        // vars
        int selectedFlexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);
        // Both list boxes must have a selection, because Convert.ToInt32 throws on an empty
        // SelectedValue. The header query inner-joins the rooms table, so an offering whose room
        // number has no row there returns no header row. The room shown falls back to the room
        // number when the room name is null.
        int selectedOfferingID = Convert.ToInt32(lbox_offerings.SelectedValue);

        // data - 1st table in the data set
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT " +
            "     f.FlexScheduleID " +
            "   , o.OfferingID " +
            "   , o.OfferingName " +
            "   , IFNULL(r.Room, r.RoomNumber) AS Room " +
            "   , o.IsPrivate " +
            "   , (CASE WHEN o.IsPrivate = 1 THEN 'Yes' ELSE 'No' END) AS IsPrivateDisplay " +
            "   , o.Capacity " +
            "   , 0 AS Enrolled " +
            "   , '00/00' As EnrolledPerCapacity " +
            "FROM " +
            "     " + tablenameFlexSchedule + " f JOIN " + tablenameOfferings + " o " +
            "       ON f.FlexScheduleID = o.FlexScheduleID " +
            "       JOIN " + tablenameRooms + " r " +
            "         ON r.RoomNumber = o.RoomNumber " +
            "WHERE " +
            "     f.FlexScheduleID = " + selectedFlexScheduleID + " " +
            "     AND o.OfferingID = " + selectedOfferingID + ";");

        // data2 - 2nd table in the data set
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT " +
            "     o.FlexScheduleID " +
            "   , o.OfferingID " +
            "   , os.StuRefNum " +
            "   , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
            "   , s.LastName " +
            "   , s.FirstName " +
            "   , s.MiddleName " +
            "   , s.StudentID " +
            "   , os.IsLocked " +
            "   , os.IsStudentSignUp " +
            "   , (CASE WHEN os.IsStudentSignUp = 1 THEN 'Yes' ELSE 'No' END) AS IsStudentSignUpDisplay " +
            "   , (CASE WHEN os.IsStudentSignUp = 0 AND os.IsLocked = 0 THEN 'Yes' ELSE 'No' END) AS TeacherSelected " +
            "   , scro.EmailAddress AS StudentEmail1 " +
            "   , scro.EmailAddress2 AS StudentEmail2 " +
            "   , scro.EmailAddress2 AS EmailList " +
            "   , SPACE(40) AS Reason " +
            "FROM " + tablenameOfferings + " o JOIN " + tablenameOfferingsStudents + " os " +
            "  ON o.OfferingID = os.OfferingID " +
            "  JOIN " + tablenameStudents + " s " +
            "    ON os.StuRefNum = s.StuRefNum " +
            "    JOIN " + tablenameContactsOther + " scro " +
            "      ON s.StuRefNum = scro.StuRefNum " +
            "WHERE " +
            "     o.FlexScheduleID = " + selectedFlexScheduleID + " " +
            "     AND o.OfferingID = " + selectedOfferingID + " " +
            "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        // make the capacity and enrollement count come out correct
        int maxCapacity = Convert.ToInt32(dt.Rows[0]["Capacity"]);
        // Enrolled and EnrolledPerCapacity come back from the query as the placeholders 0 and
        // '00/00' and are filled in here from the student count, so 23 students in an offering of
        // capacity 30 give 23 and "23/30". The student query inner-joins StuContactRefOther, so a
        // student with no row there is not counted or listed. It sorts by last name with
        // apostrophes removed, and its SPACE(40) Reason column is an empty slot that the email
        // handler fills.
        dt.Rows[0]["Enrolled"] = dt2.Rows.Count;
        dt.Rows[0]["EnrolledPerCapacity"] = dt2.Rows.Count + "/" + maxCapacity;

        // create data set
        DataSet ds = new DataSet();
        // Both tables are added before they are renamed, because the names are set through the
        // DataSet's table indexes.
        ds.Tables.Add(dt);
        ds.Tables.Add(dt2);

        // name the tables
        ds.Tables[0].TableName = "Offerings";
        // The two names are read elsewhere: LoadFlexDataList binds Tables["Offerings"], and
        // btn_send_email_Click reads Tables["Students"].
        ds.Tables[1].TableName = "Students";

        // name the relationship
        if (dt.Rows.Count > 0)
        {
            // The relation is named "OfferingID", which is the name rpt_offerings_ItemDataBound
            // passes to CreateChildView. The final false creates no constraints, so students need
            // no matching parent row for the relation to be added.
            DataRelation dataRow = new DataRelation("OfferingID", ds.Tables[0].Columns["OfferingID"], ds.Tables[1].Columns["OfferingID"], false);
            ds.Relations.Add(dataRow);
        }

        // done
        return ds;
    }

    /// <summary>
    /// Fills lbox_flex_schedules with every flex time, newest first, and selects the one that
    /// matches today or the nearest one after it. The labels combine the date, the start and end
    /// times and the title. Offering add, update and delete commands are shown only when any flex
    /// time exists.
    /// </summary>
    protected void LoadFlexTimes()
    {
        string tablenameFlexSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");

        // load flex times
        string sqlFlexTimes = "SELECT FlexScheduleID "
                            + ", CONCAT(DATE_FORMAT(StartDate, '%m/%d/%Y'), ' ', DATE_FORMAT(StartDate, '%h:%i %p'), ' - ', DATE_FORMAT(EndDate, '%h:%i %p'), ' ', Title) AS StartDateDescription "
                            + ", DATE_FORMAT(StartDate, '%m/%d/%Y') AS StartDate "
                            + "FROM " + tablenameFlexSchedule + " "
                            + "ORDER BY DATE(StartDate) DESC;";
        // Rows come back sorted by start date descending, and the selection loop below depends on
        // that order.
        DataTable dtFlexTimes = DataAccess.RunSqlQuerywithDataTable(sqlFlexTimes);

        lbox_flex_schedules.DataSource = dtFlexTimes;
        lbox_flex_schedules.DataValueField = "FlexScheduleID";
        lbox_flex_schedules.DataTextField = "StartDateDescription";
        lbox_flex_schedules.DataBind();

        string[] dyaddmmdd = { (DateTime.Now.Date.Month.ToString()), "/", (DateTime.Now.Date.Day.ToString()), "/", (DateTime.Now.Date.Year.ToString()) };
        // Today is rebuilt as month/day/year text and parsed back, which gives a midnight
        // DateTime. The StartDate column was formatted date-only too, so times of day never enter
        // the comparison.
        DateTime currentDateTime = Convert.ToDateTime(string.Concat(dyaddmmdd));

        int selectedFlexScheduleID = 0;
        // With dates 5/20, 5/10 and 5/1 and today 5/12: row 0 (5/20) is later than today, so the
        // loop goes on. Row 1 (5/10) is earlier, so row 0 is chosen, which is the nearest flex
        // time after today. If today is after every date, row 0, the latest, is chosen at i == 0.
        for (int i = 0; i < dtFlexTimes.Rows.Count; i++)
        {
            int flexScheduleID = Convert.ToInt32(dtFlexTimes.Rows[i]["FlexScheduleID"]);
            DateTime startDate = Convert.ToDateTime(dtFlexTimes.Rows[i]["StartDate"]);
            // An exact date match wins at once.
            if (currentDateTime == startDate)
            {
                // found the maching date
                selectedFlexScheduleID = flexScheduleID;
                // The break stops the scan at the first match, so a later row with the same date
                // is never chosen.
                break;
            }
            else if (currentDateTime > startDate)
            {
                // find the closest prior date
                if (i == 0)
                {
                    // current date is after the first flex date, use the first one
                    selectedFlexScheduleID = Convert.ToInt32(dtFlexTimes.Rows[i]["FlexScheduleID"]);
                    // When the newest flex time is already past, it is the closest one, so it is
                    // chosen.
                    break;
                }
                else
                {
                    // current date is within the range of the two dates, use the prior one
                    selectedFlexScheduleID = Convert.ToInt32(dtFlexTimes.Rows[(i - 1)]["FlexScheduleID"]);
                    // Row i-1 is the smallest date still later than today, because the rows are in
                    // descending order.
                    break;
                }
            }
        }

        // With no rows the list stays empty, and Page_Load then shows the "not defined" message.
        if (dtFlexTimes.Rows.Count > 0)
        {
            if (selectedFlexScheduleID == 0)
            {
                // An ID of 0 means every flex time lies in the future, and index 0 is then the
                // latest of them.
                lbox_flex_schedules.SelectedIndex = 0;
            }
            else
            {
                // Selecting by value works because DataValueField is FlexScheduleID.
                lbox_flex_schedules.SelectedValue = selectedFlexScheduleID.ToString();
            }

            // These commands depend on a flex time existing. LoadOfferings then hides update and
            // delete again unless the teacher has offerings.
            lb_add_offering.Visible = true;
            lb_update_offering.Visible = true;
            lb_delete_offering.Visible = true;
        }
        else
        {
            lb_add_offering.Visible = false;
            lb_update_offering.Visible = false;
            lb_delete_offering.Visible = false;
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Lists the current teacher's offerings for the selected flex time in lbox_offerings and
    /// selects the first one. It also sets the student-access notice and decides which offering
    /// commands are shown. Other teachers' offerings are loaded only to count them, so the Staff
    /// Offerings command is shown only when one exists.
    /// </summary>
    protected void LoadOfferings()
    {
        // tables
        string tablenameFlexSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");

        // The teacher number splits the offerings into the teacher's own and everyone else's.
        int currentTeacherNumber = Gradebook.GetCurrentTeacherNum();

        string selectedFlexScheduleID = lbox_flex_schedules.SelectedValue;

        DataTable dt = new DataTable();
        DataTable dt2 = new DataTable();
        
        // The flex-time list is empty when no flex times exist. The tables then stay empty, both
        // list boxes clear, and every command this method controls ends up hidden.
        if (selectedFlexScheduleID != "")
        {
            // student access notice
            if (Convert.ToBoolean(DataAccess.RunSqlQuerywithDataTable("SELECT IsStudentAccess FROM " + tablenameFlexSchedule + " WHERE FlexScheduleID = " + Convert.ToInt32(selectedFlexScheduleID) + ";").Rows[0]["IsStudentAccess"]) == true)
            {
                // The access flag is read from the first row, so the selected flex time must still
                // exist in the table.
                lbl_student_access_notice.Text = "Students can view Offerings.";
            }
            else
            {
                lbl_student_access_notice.Text = "Students cannot view Offerings.";
            }

            // load offerings that I have
            string sqlOfferings = "SELECT OfferingID "
                                + ", FlexScheduleID "
                                + ", OfferingName "
                                + "FROM " + tablenameOfferings + " "
                                + "WHERE FlexScheduleID = " + Convert.ToInt32(selectedFlexScheduleID)
                                + "   AND TeacherNumber = " + currentTeacherNumber + ";";
            // Only these offerings are editable on the page, and they fill lbox_offerings.
            dt = DataAccess.RunSqlQuerywithDataTable(sqlOfferings);

            // load offerings that others have
            string sqlOfferings2 = "SELECT OfferingID "
                                + ", FlexScheduleID "
                                + ", OfferingName "
                                + "FROM " + tablenameOfferings + " "
                                + "WHERE FlexScheduleID = " + Convert.ToInt32(selectedFlexScheduleID)
                                + "   AND TeacherNumber <> " + currentTeacherNumber + ";";
            // This query is used only for its row count, which decides whether the Staff Offerings
            // command appears.
            dt2 = DataAccess.RunSqlQuerywithDataTable(sqlOfferings2);
        }

        // Binding an empty table leaves lbox_offerings with no items, which LoadFlexDataList reads
        // as "no offering".
        lbox_offerings.DataSource = dt;
        lbox_offerings.DataValueField = "OfferingID";
        lbox_offerings.DataTextField = "OfferingName";
        lbox_offerings.DataBind();

        // make and reset functionality
        lb_update_offering.Visible = false;
        // Every offering command is hidden first so that a flex time without offerings leaves none
        // of them visible from a previous selection.
        lb_delete_offering.Visible = false;
        lb_staff_offerings.Visible = false;
        lb_copy_offering.Visible = false;

        if (dt.Rows.Count > 0)
        {
            // Selecting the first offering here is what later lets LoadFlexDataList and the click
            // handlers read lbox_offerings.SelectedValue.
            lbox_offerings.SelectedIndex = 0;

            // make it so that the Update and Delete commands show on the page
            lb_update_offering.Visible = true;
            lb_delete_offering.Visible = true;
            lb_copy_offering.Visible = true;
        }

        // make it so that the Staff Offerings command shows on the page
        if (dt2.Rows.Count > 0)
        {
            // The Staff Offerings command shows when at least one other teacher has an offering in
            // this flex time.
            lb_staff_offerings.Visible = true;
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Loads the teacher's active course sections for the default term into the course drop-down of
    /// either the offering editor or the roster editor. Sections where the teacher is only a second
    /// teacher with gradebook access of 1 are dropped. For the offering editor, the room of the
    /// first remaining section is preselected in ddl_rooms, so ddl_rooms must already be bound when
    /// this runs.
    /// </summary>
    protected void LoadTeacherCourseSections(string caller)
    {
        // vars
        int TeacherNumber = Gradebook.GetCurrentTeacherNum();
        bool IncludeHomeBases = false;
        bool ShowActiveSectionsOnly = true;
        // The term code comes from the session, so the sections follow the term the user is
        // working in.
        int TermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        // get the course sections
        DataTable dtCourseSections = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(TeacherNumber, ShowActiveSectionsOnly, TermCode, IncludeHomeBases, 0);
        // After AcceptChanges every row is Unchanged, so Delete below only marks a row as deleted
        // and leaves it in Rows. The loop index therefore stays valid while rows are deleted.
        dtCourseSections.AcceptChanges();

        // remove all teacher2
        for (int i = 0; i < dtCourseSections.Rows.Count; i++)
        {
            int iTeacherNumber = Convert.ToInt32(dtCourseSections.Rows[i]["TeacherNumber"]);
            int iTeacher2GradebookAccess = Convert.ToInt32(dtCourseSections.Rows[i]["Teacher2GradebookAccess"]);
            // A row whose teacher number differs from the current teacher's belongs to a section
            // where the user is second teacher. It is dropped only when that row's gradebook
            // access value is 1.
            if (TeacherNumber != iTeacherNumber)
            {
                // teacher2
                if (iTeacher2GradebookAccess == 1)
                {
                    dtCourseSections.Rows[i].Delete();
                }
            }
        }


        // The second AcceptChanges removes the marked rows for good, so the drop-downs bind only
        // the rows that are left.
        dtCourseSections.AcceptChanges();

        // The caller decides which editor's drop-down is filled. Any other value binds nothing,
        // but the offering panel is still refreshed.
        switch (caller)
        {
            case "Offering":
                
                // get the room of the first item in the drop down list
                if (dtCourseSections.Rows.Count > 0)
                {
                    string tablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

                    // get the course and section
                    string myCourseSection = dtCourseSections.Rows[0]["CourseNumberSection"].ToString();

                    // get the values
                    int charNumX = myCourseSection.IndexOf("X");
                    int charNumXp = charNumX + 1;
                    int charNumY = myCourseSection.IndexOf("Y");
                    int CourseNumber = Convert.ToInt32(myCourseSection.Substring(0, charNumX));
                    // CourseNumberSection holds the course number before "X" and the section
                    // between "X" and "Y", so "101X2Y" gives course 101 and section 2. The value
                    // must contain both letters, in that order.
                    int SectionNumber = Convert.ToInt32(myCourseSection.Substring(charNumXp, (charNumY-charNumXp)));

                    string sSQL = "SELECT Room "
                        + "FROM " + tablename_coursesections + " "
                        + "WHERE CourseNum = " + CourseNumber + "  AND SectionID = " + SectionNumber + ";";

                    // get the room to display
                    DataTable dtCourseSections1 = DataAccess.RunSqlQuerywithDataTable(sSQL);
                    // The room is read from the first matching course-section row. An empty room
                    // leaves the current ddl_rooms selection as it is.
                    string room = dtCourseSections1.Rows[0]["Room"].ToString();
                    if (room != "")
                    {
                        // This needs the room value to exist in ddl_rooms, so the room list must
                        // be bound before this method is called. lb_update_offering_Click
                        // overwrites the choice later with the offering's saved room.
                        ddl_rooms.SelectedValue = room;
                    }
                }

                // The course value keeps the "X"/"Y" format, which GetStudentData splits again to
                // filter by course.
                ddl_courses.DataSource = dtCourseSections;
                ddl_courses.DataValueField = "CourseNumberSection";
                ddl_courses.DataTextField = "CourseSectionName";
                ddl_courses.DataBind();
                break;
            // The roster editor gets the same filtered sections but no room preselection.
            case "Roster":
                ddl_courses_roster.DataSource = dtCourseSections;
                ddl_courses_roster.DataValueField = "CourseNumberSection";
                ddl_courses_roster.DataTextField = "CourseSectionName";
                ddl_courses_roster.DataBind();
                break;
        }


        // The offering panel is refreshed even when the roster drop-down was filled.
        update_panel_offering.Update();
    }
    /// <summary>
    /// Returns candidate students for the offering or roster editor, using the chosen filter: the
    /// teacher's homeroom (A), a course section (C), a grade range (G) or a saved roster (R). Every
    /// branch returns StuRefNum, StudentName, LastName, FirstName and MiddleName. An unknown
    /// filter, or course mode with no courses, returns an empty table with no columns.
    /// </summary>
    protected DataTable GetStudentData(string caller)
    {
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tablenameGradebook_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");
        string tablenameGradebook_Grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string tablenameRosterStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Rosters_Students");

        int TeacherNumber = Gradebook.GetCurrentTeacherNum();

        string select_type = "";
        string sqlPT = "";

        // variables
        DropDownList courseList = new DropDownList();
        DropDownList gradeList = new DropDownList();
        DropDownList gradeList2 = new DropDownList();

        // The caller picks which radio list and drop-downs supply the filter, so both editors
        // share the query code below.
        switch (caller)
        {
            case "Offering":
                // get the radiobutton that is selected
                select_type = rbl_select.SelectedValue;

                // get the values from the page
                courseList = ddl_courses;
                gradeList = ddl_grade_from;
                gradeList2 = ddl_grade_to;
                break;
            case "Roster":
                // get the radiobutton that is selected
                select_type = rbl_select_roster.SelectedValue;

                // get the values from the page
                courseList = ddl_courses_roster;
                gradeList = ddl_grade_from_roster;
                gradeList2 = ddl_grade_to_roster;
                break;
        }
        
        // decide how to filter the students
        switch (select_type)
        {
            // Homeroom mode takes members of the current building, outside grade 98, whose first
            // or second homeroom is the current teacher.
            case "A":
                // get all of the students that you are the homeroom teacher of
                sqlPT = "SELECT DISTINCT StuRefNum "
                    + ", CONCAT(LastName, ', ', FirstName) AS StudentName "
                    + ", LastName "
                    + ", FirstName "
                    + ", MiddleName "
                    + "FROM " + tablenameStudents + " "
                    + "WHERE DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " "
                    + "     AND Grade <> 98 "
                    + "     AND IsMember = 1"
                    + "     AND (Homeroom = " + TeacherNumber + " OR Homeroom2 = " + TeacherNumber + ") "
                    + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
                break;
            // Course mode needs at least one course in the drop-down. Otherwise sqlPT stays empty
            // and an empty table comes back.
            case "C":
                if (courseList.Items.Count > 0)
                {
                    // get all of the students that are in the course
                    string[] parts = courseList.SelectedItem.Value.Split(new Char[] { 'X', 'Y' }, 3);
                    // Splitting "101X2Y" on X and Y, with at most 3 parts, gives "101", "2" and
                    // "", so parts[0] is the course and parts[1] the section.
                    int courseNumber = Convert.ToInt32(parts[0]);
                    int sectionNumber = Convert.ToInt32(parts[1]);

                    sqlPT = "SELECT DISTINCT s.StuRefNum "
                        + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                        + ", s.LastName "
                        + ", s.FirstName "
                        + ", s.MiddleName "
                        + "FROM " + tablenameStudents + " s JOIN " + tablenameGradebook_Grades + " g "
                        + "     ON s.StuRefNum = g.StuRefNum "
                        + "  JOIN " + tablenameGradebook_Courses + " c "
                        + "    ON g.CourseNumber = c.CourseNumber "
                        + "   AND g.SectionID = c.SectionID "
                        + "WHERE g.CourseNumber = " + courseNumber + "  AND g.SectionID = " + sectionNumber + " AND g.IsStudentStillInClass = 1 "
                        + "ORDER BY g.ClassSortOrder, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                }
                break;
            // Grade mode takes building members and appends the clause from GetSQLGradeFilter.
            // That clause begins with "AND" and ends with a space, so it fits between IsMember and
            // ORDER BY.
            case "G":
                // get Grade values
                string parmGradeFromValue = gradeList.SelectedValue;
                string parmGradeToValue = gradeList2.SelectedValue;
                string sqlFilterPart = GetSQLGradeFilter(parmGradeFromValue, parmGradeToValue);

                sqlPT = "SELECT StuRefNum "
                    + ", CONCAT(LastName, ', ', FirstName) AS StudentName "
                    + ", LastName "
                    + ", FirstName "
                    + ", MiddleName "
                    + "FROM " + tablenameStudents + " "
                    + "WHERE DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " "
                    + "     AND IsMember = 1 " + sqlFilterPart
                    + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
                break;
            // Roster mode reads ddl_rosters, whose "-" item has the value 0, so no roster selected
            // matches no RosterID in the normal case and gives no students.
            case "R":
                sqlPT = "SELECT DISTINCT s.StuRefNum "
                     + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                     + ", s.LastName "
                     + ", s.FirstName "
                     + ", s.MiddleName "
                     + "FROM " + tablenameStudents + " s JOIN " + tablenameRosterStudents + " rs "
                     + "  ON s.StuRefNum = rs.StuRefNum "
                     + "WHERE rs.RosterID = " + Convert.ToInt32(ddl_rosters.SelectedValue) + " "
                     + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                break;
        }

        DataTable dt = new DataTable();
        // An empty query text means no filter applied, and the empty table lets callers loop over
        // zero rows.
        if (sqlPT != "")
        {
            dt = DataAccess.RunSqlQuerywithDataTable(sqlPT);
        }

        return dt;
    }

    /// <summary>
    /// Fills the available list and the selected grid of the offering or roster editor. For
    /// offerings, students already in another offering of this flex time get a suffix naming the
    /// teacher and offering, and students already picked are dropped from the available list. For
    /// rosters, the selected table is replaced with the saved roster's members, and those members
    /// are removed from the available list. The save button is enabled according to the counts.
    /// </summary>
    protected void LoadStudents(string caller)
    {
        // table name
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tablenameRosters = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Rosters");
        string tablenameRosterStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Rosters_Students");
        string tabelnameTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");

        DataTable dt = new DataTable();

        // Both branches need a selected flex time, because Convert.ToInt32 throws on an empty
        // value.
        int flexSchedule_ID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);

        switch (caller)
        {
            # region Offering
            case "Offering":
                int offering_ID = 0;
                // hdn_insert holds "1" while a new offering is being added, and Convert.ToBoolean
                // of a nonzero integer is true. On insert the offering ID stays 0, so the query
                // below excludes no existing offering.
                if (Convert.ToBoolean(Convert.ToInt32(hdn_insert.Value)) == false)
                {
                    // only lookup the records for an edit, not an insert
                    offering_ID = Convert.ToInt32(lbox_offerings.SelectedValue);
                }
                
                // load the students
                dt = GetStudentData("Offering");

                // load all lockeds from the other offerings not the current offerings
                string sqlPT4 = "SELECT os.StuRefNum "
                    + ", os.IsLocked "
                    + ", os.IsStudentSignUp "
                    + ", tCY.Teacher "
                    + ", o.OfferingName "
                    + "FROM " + tablenameOfferings + " o "
                    + "JOIN " + tablenameOfferingsStudents + " os "
                    + "  ON o.OfferingID = os.OfferingID "
                    + "JOIN " + tabelnameTeachers + " tCY "
                    + "  ON o.TeacherNumber = tCY.TeacherNumber "
                    + "WHERE o.FlexScheduleID = " + flexSchedule_ID
                    + "  AND o.OfferingID <> " + offering_ID + ";";
                // These are the enrolments in every other offering of the flex time, with the
                // teacher and offering names used in the suffix below.
                DataTable dt4 = DataAccess.RunSqlQuerywithDataTable(sqlPT4);

                //remove the students from the dt data
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // StuRefNum is read as Int64 so it can go straight into the DataTable.Select
                    // filter.
                    Int64 dt_StuRefNum = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                    string dt_StudentName = dt.Rows[i]["StudentName"].ToString();

                    // Only the first matching enrolment is used for the suffix.
                    DataRow[] results = dt4.Select("StuRefNum = " + dt_StuRefNum);
                    if (results.Length > 0)
                    {
                        string resultsTEacher = results[0]["Teacher"].ToString();
                        string resultsOfferingName = results[0]["OfferingName"].ToString();
                        bool resultsIsLocked = Convert.ToBoolean(results[0]["IsLocked"]);
                        bool resultsIsStudentSignUp = Convert.ToBoolean(results[0]["IsStudentSignUp"]);

                        string sA = "";
                        if (resultsIsLocked)
                        {
                            // students that are locked in by teachers
                            sA = " (LOCKED BY: ";
                        }
                        else
                        {
                            // students that are selected by teachers
                            sA = " (SELECTED BY: ";
                        }

                        // A student sign-up takes precedence over the locked or selected wording,
                        // because this assignment comes last.
                        if (resultsIsStudentSignUp)
                        {
                            // students that are locked in by students
                            sA = " (STUDENT SIGNED UP: ";
                        }

                        // The suffix turns "<name>" into "<name> (LOCKED BY: <teacher> -
                        // <offering>)". lbox_students_SelectedIndexChanged cuts the text back at "
                        // (" when the student is picked.
                        dt.Rows[i]["StudentName"] = dt_StudentName + sA + resultsTEacher + " - " + resultsOfferingName + ")";
                    }

                    // p_dt_selected_students must not be null here, which Page_Load and
                    // lb_update_offering_Click ensure by storing a table before this runs.
                    DataRow[] results2 = p_dt_selected_students.Select("StuRefNum = " + dt_StuRefNum);
                    // remove the students that are selected also
                    if (results2.Length > 0)
                    {
                        // Delete marks the row, and binding through the table's default view
                        // leaves it out of the list box.
                        dt.Rows[i].Delete();
                    }
                }

                // save button
                if (dt.Rows.Count > 0 || dt4.Rows.Count > 0)
                {
                    // The save button is enabled when there are students to show or other
                    // enrolments in the flex time. Otherwise there is nothing to save.
                    btn_save.Enabled = true;
                }
                else
                {
                    btn_save.Enabled = false;
                }

                // load the available students
                lbox_students.DataSource = dt;
                // The list item value is StuRefNum, which the selection handlers copy into the
                // picked-students table.
                lbox_students.DataValueField = "StuRefNum";
                lbox_students.DataTextField = "StudentName";
                lbox_students.DataBind();

                // load the selected students
                gv_selected_students.DataSource = p_dt_selected_students;
                gv_selected_students.DataBind();
                break;
            # endregion
            # region roster
            // The roster drop-down must have a selection. The value 0, "<Create New Roster>",
            // matches no roster in the normal case, so the selected table comes back empty.
            case "Roster":
                //load the rosters
                int rosterID = Convert.ToInt32(ddl_rosters_roster.SelectedValue);

                // load the students
                dt = GetStudentData("Roster");

                // select the students from the roster datatable
                string sqlPT5 = "SELECT DISTINCT rs.StuRefNum "
                    + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                    + ", s.LastName "
                    + ", s.FirstName "
                    + ", s.MiddleName "
                    + "FROM " + tablenameRosters + " r "
                    + "JOIN " + tablenameRosterStudents + " rs "
                    + "  ON r.RosterID = rs.RosterID "
                    + "JOIN " + tablenameStudents + " s "
                    + "  ON s.StuRefNum = rs.StuRefNum "
                    + "WHERE r.RosterID = " + rosterID + " "
                    + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                DataTable dt5 = DataAccess.RunSqlQuerywithDataTable(sqlPT5);
                // The saved roster replaces any unsaved picks, so changing the filter or the
                // roster reloads the grid from the database.
                p_dt_selected_students_roster = dt5;

                //remove the students from the dt data
                if (dt5.Rows.Count > 0)
                {
                    // Members of the roster are removed from the available students so that the
                    // same student cannot be picked twice.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Int64 dt_StuRefNum = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);

                        // remove the students in the selected students from the available students
                        DataRow[] results = p_dt_selected_students_roster.Select("StuRefNum = " + dt_StuRefNum);
                        if (results.Length > 0)
                        {
                            dt.Rows[i].Delete();
                        }
                    }
                    // AcceptChanges removes the deleted rows so the Rows.Count check below counts
                    // only the students left.
                    dt.AcceptChanges();
                }

                // save button
                if (dt.Rows.Count > 0 || p_dt_selected_students_roster.Rows.Count > 0)
                {
                    // Saving is allowed when either side has students, so a roster can also be
                    // saved after emptying its available list.
                    btn_save_roster.Enabled = true;
                }
                else
                {
                    btn_save_roster.Enabled = false;
                }

                // load the available students
                lbox_students_roster.DataSource = dt;
                lbox_students_roster.DataValueField = "StuRefNum";
                lbox_students_roster.DataTextField = "StudentName";
                lbox_students_roster.DataBind();

                // load the selected students
                gv_selected_students_roster.DataSource = p_dt_selected_students_roster;
                gv_selected_students_roster.DataBind();
                break;
            # endregion
        }


    }

    /// <summary>
    /// Builds the room drop-down data. It has every named room, plus any room number that an
    /// offering uses but that has no name, labelled "Room ID n". The two parts are sorted together
    /// by room number. Rooms used by another teacher's offering in the selected flex time get " *In
    /// Use*" added to their label.
    /// </summary>
    protected DataTable LoadRooms()
    {
        // vars
        string tablenameSysInfo_Rooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        int currentTeacherNumber = Gradebook.GetCurrentTeacherNum();

        // load all rooms with a sort number order
        string sqlOrder = "SELECT RoomNumber "
                        + ", Room "
                        + "FROM " + tablenameSysInfo_Rooms + " "
                        + "WHERE RoomNumber <> 0 "
                        + "AND Room IS NOT NULL AND Room <> ''";
        // UNION merges the two room sources and drops duplicate rows. The ORDER BY at the end
        // sorts the combined result.
        sqlOrder += " UNION ";
        // This part covers offering room numbers that have no named room, so an offering saved
        // with such a room can still be selected when it is edited.
        sqlOrder += "SELECT RoomNumber "
                  + ", CONCAT('Room ID ', RoomNumber) AS Room "
                  + "FROM " + tablenameOfferings + " "
                  + "WHERE RoomNumber NOT IN (SELECT r.RoomNumber FROM " + tablenameOfferings + " o JOIN " + tablenameSysInfo_Rooms + " r ON o.RoomNumber = r.RoomNumber WHERE r.Room IS NOT NULL AND r.Room <> '') AND RoomNumber <> 0 "
                  + "ORDER BY RoomNumber;";
        DataTable dtPrimarySortOrder = DataAccess.RunSqlQuerywithDataTable(sqlOrder);

        // The "in use" marks depend on the selected flex time.
        int parmFlexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);

        // offering that are in conflict
        DataTable dtInUse = DataAccess.RunSqlQuerywithDataTable(
            "SELECT OfferingName" +
            ", RoomNumber " +
            "FROM " + tablenameOfferings + " " +
            "WHERE FlexScheduleID = " + parmFlexScheduleID +
            "   AND TeacherNumber <> " + currentTeacherNumber + ";");

        // Each room is checked against the other teachers' offerings.
        for (int i = 0; i < dtPrimarySortOrder.Rows.Count; i++)
        {
            // look for room in conflicts
            string sRoomNumber = dtPrimarySortOrder.Rows[i]["RoomNumber"].ToString();
            // A room number of 12 found among another teacher's offerings turns the label "Room ID
            // 12" into "Room ID 12 *In Use*". The room is marked but can still be chosen.
            DataRow[] results = dtInUse.Select("RoomNumber = " + sRoomNumber);
            if (results.Length > 0)
            {
                // update
                dtPrimarySortOrder.Rows[i]["Room"] = dtPrimarySortOrder.Rows[i]["Room"].ToString() + " *In Use*";
            }
        }

        // The caller adds its own "-" item with the value 0 at the top after binding.
        return dtPrimarySortOrder;
    }

    /// <summary>
    /// Loads the current teacher's saved rosters into the offering editor's roster filter or the
    /// roster editor's drop-down. Each list gets a first item with the value 0: "-" in the offering
    /// editor and "&lt;Create New Roster&gt;" in the roster editor. Roster handlers treat 0 as
    /// "create new".
    /// </summary>
    protected void LoadRosters(string caller)
    {
        // table name
        string tablenameFlexSchedule_Rosters = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Rosters");
        
        int TeacherNumber = Gradebook.GetCurrentTeacherNum();
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT RosterID, RosterName FROM " + tablenameFlexSchedule_Rosters + " WHERE TeacherNumber = " + TeacherNumber + ";");

        switch (caller)
        { 
            case "Offering":
                ddl_rosters.DataTextField = "RosterName";
                ddl_rosters.DataValueField = "RosterID";
                ddl_rosters.DataSource = dt;
                ddl_rosters.DataBind();
                // Inserting after DataBind keeps the placeholder at the top, and its value 0
                // selects no saved roster.
                ddl_rosters.Items.Insert(0, new ListItem("-", "0"));
                break;
            case "Roster":
                ddl_rosters_roster.DataTextField = "RosterName";
                ddl_rosters_roster.DataValueField = "RosterID";
                ddl_rosters_roster.DataSource = dt;
                ddl_rosters_roster.DataBind();
                // The value 0 is what ddl_rosters_roster_SelectedIndexChanged and
                // btn_save_roster_Click test to decide between creating and updating a roster.
                ddl_rosters_roster.Items.Insert(0, new ListItem("<Create New Roster>", "0"));

                // The editor opens in create mode with an empty name box, matching the placeholder
                // that is selected.
                ph_roster_name.Visible = true;
                txt_roster_name.Text = "";
                break;
        }
    }

    /// <summary>
    /// Changing the course filter reloads the available and selected lists of the offering editor.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudents("Offering");
        update_panel_offering.Update();
    }

    /// <summary>
    /// Changing the roster editor's course filter reloads its lists.
    /// </summary>
    protected void ddl_courses_roster_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudents("Roster");
        update_panel_roster.Update();
    }

    /// <summary>
    /// Choosing a roster as the offering filter reloads the offering editor's candidates.
    /// </summary>
    protected void ddl_rosters_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudents("Offering");
        update_panel_offering.Update();
    }

    /// <summary>
    /// Changing flex time reloads the offerings before the data list, because the data list reads
    /// the new offering selection. Read-only users then have the commands hidden again.
    /// </summary>
    protected void lbox_flex_schedules_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadOfferings();
        LoadFlexDataList();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Moves one student from the available list box to the selected grid. The table row gets the
    /// name with its " (...)" suffix cut off and IsLocked and IsStudentSignUp set to false.
    /// </summary>
    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_students.SelectedItem.Value;
        
        
        // fullnamelastfirst - striped off (teacher - offeringname)
        li.Text = lbox_students.SelectedItem.Text;
        string fullnamelastfirst = li.Text;
        // A suffix found at position 0 or not at all leaves the full text, so only a suffix after
        // the name is cut.
        int pos1 = li.Text.IndexOf(" (");
        if (pos1 > 0)
        {
            fullnamelastfirst = li.Text.Substring(0, pos1);
        }


        if (li.Value != "")
        {
            // add it to the dt
            DataRow dr = p_dt_selected_students.NewRow();
            dr["IsLocked"] = false;
            dr["IsStudentSignUp"] = false;
            // StuRefNum is stored from the list item value, which comes from the StuRefNum data
            // field.
            dr["StuRefNum"] = li.Value;
            dr["StudentName"] = fullnamelastfirst;
            p_dt_selected_students.Rows.Add(dr);
        }
        // rebind the data
        gv_selected_students.DataSource = p_dt_selected_students;
        // After rebinding, Items.Remove(li) drops the picked item. ListItem equality compares Text
        // and Value, and li carries the full suffixed text, so it matches the list entry.
        gv_selected_students.DataBind();

        // remove it
        lbox_students.Items.Remove(li);
        lbox_students.Focus();


        // select all buttons
        // left
        if (lbox_students.Items.Count > 0)
        {
            // The select-all box for the available list is enabled only while that list has items.
            cb_select_all_available.Enabled = true;
        }
        else
        {
            cb_select_all_available.Enabled = false;
        }

        // right
        if (gv_selected_students.Rows.Count > 0)
        {
            // This only enables the select-all box for the selected grid. Disabling it is left to
            // the handlers that empty the grid.
            cb_select_all_offering.Enabled = true;
        }

        update_panel_offering.Update();
    }

    /// <summary>
    /// The roster version of the move. It keeps the list text unchanged, because roster candidates
    /// carry no suffix.
    /// </summary>
    protected void lbox_students_roster_SelectedIndexChanged(object sender, EventArgs e)
    {
        // get
        ListItem li = new ListItem();
        li.Value = lbox_students_roster.SelectedItem.Value;
        li.Text = lbox_students_roster.SelectedItem.Text;

        if (li.Value != "")
        {
            // add to the dt
            DataRow dr = p_dt_selected_students_roster.NewRow();
            dr["StuRefNum"] = li.Value;
            dr["StudentName"] = li.Text;
            // The row goes into the ViewState table that btn_save_roster_Click reads back through
            // the grid.
            p_dt_selected_students_roster.Rows.Add(dr);
        }

        // rebind to the data
        gv_selected_students_roster.DataSource = p_dt_selected_students_roster;
        // Items.Remove matches on Text and Value, so the copied item removes the selected entry.
        gv_selected_students_roster.DataBind();

        // remove from list box
        lbox_students_roster.Items.Remove(li);
        lbox_students_roster.Focus();

        update_panel_roster.Update();
    }

    /// <summary>
    /// Picking another offering only redraws the data list, because the editors load their own data
    /// when opened.
    /// </summary>
    protected void lbox_offerings_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadFlexDataList();
    }

    /// <summary>
    /// Saves the offering editor. On insert it creates the offering and adds the picked students.
    /// On update it updates the offering, clears its enrolments and adds the picked students again.
    /// In both paths each picked student is first removed from every other offering of the same
    /// flex time, so a student ends up in one offering per flex time. The form is then reset, and
    /// the saved offering is reselected and shown.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        // table names
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

        // temp vars
        bool IsInsert = Convert.ToBoolean(Convert.ToInt32(hdn_insert.Value));

        // from controls
        int currentTeacherNumber = Gradebook.GetCurrentTeacherNum();
        // Values are read from the controls, so txt_capacity must hold a whole number and
        // ddl_rooms a numeric value, or Convert.ToInt32 throws.
        int flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);
        bool isPrivate = cb_private.Checked;
        bool isLocked = false;
        int capacity = Convert.ToInt32(txt_capacity.Text);
        // The cleaned name is placed inside single quotes in the SQL below.
        string offeringName = Common_thread_safe.StringCleaner(txt_offering.Text);
        int roomNumber = Convert.ToInt32(ddl_rooms.SelectedValue);

        // AttCode
        int attCode = 0;

        // A bool concatenated into SQL becomes "True" or "False", which MySQL reads as boolean
        // literals in the INSERT and UPDATE.
        if (IsInsert)
        {
            string sqlPT = "INSERT INTO " + tablenameOfferings + " (FlexScheduleID, TeacherNumber, OfferingName, RoomNumber, IsPrivate, Capacity) VALUES "
                         + "(" + flexScheduleID + ", " + currentTeacherNumber + ", '" + offeringName + "', " + roomNumber + ", " + isPrivate + ", " + capacity + ");";
            // The new offering's identity is needed before the student rows can point to it.
            int offeringID = DataAccess.RunInsertTranReturnIdentity(sqlPT);

            string empty = "";
            string sqlPT2 = empty;
            string sqlPT3 = empty;
            if(gv_selected_students.Rows.Count > 0)
            {
                // Students are read from the grid rows, not from p_dt_selected_students, so the
                // lock checkbox states the teacher set in the grid are what get saved.
                for (int i = 0; i < gv_selected_students.Rows.Count; i++)
                {
                    // get
                    isLocked = ((CheckBox)gv_selected_students.Rows[i].FindControl("cb_locked")).Checked;

                    Int64 stuRefNum = Convert.ToInt64(((Label)gv_selected_students.Rows[i].FindControl("lbl_sturefnum")).Text);
                    
                    // The hidden text box holds the bound IsStudentSignUp value as "True" or
                    // "False", so a student's own sign-up flag is kept through the save.
                    bool IsStudentSignUp = Convert.ToBoolean(((TextBox)gv_selected_students.Rows[i].FindControl("txt_student_signup")).Text);

                    // insert
                    sqlPT2 += "INSERT INTO " + tablenameOfferingsStudents + " (OfferingID, StuRefNum, AttCode, IsLocked, IsStudentSignUp) VALUES " +
                              "(" + offeringID + ", " + stuRefNum + ", " + attCode + ", " + isLocked + ", " + IsStudentSignUp + ");";

                    // delete
                    sqlPT3 += "DELETE " + tablenameOfferingsStudents + " " +
                              "FROM " + tablenameOfferingsStudents + " JOIN " + tablenameOfferings + " " +
                              "ON " + tablenameOfferings + ".OfferingID = " + tablenameOfferingsStudents + ".OfferingID " +
                              "WHERE " + tablenameOfferings + ".FlexScheduleID = " + flexScheduleID + " " +
                              "  AND " + tablenameOfferingsStudents + ".OfferingID <> " + attCode + " " +
                              "  AND " + tablenameOfferingsStudents + ".StuRefNum = " + stuRefNum + ";";
                }
            }

            // sub total
            string sqlPT4 = sqlPT3 + sqlPT2;

            // execute
            if (sqlPT4 != "")
            {
                // The deletes come before the inserts in one transaction. attCode is still 0 at
                // this point, so each delete matches every offering of the flex time, and the new
                // offering is unaffected because it has no rows yet. Afterwards attCode takes the
                // new ID so the offering can be reselected.
                DataAccess.RunNonQueryTransaction(sqlPT4);
            }

            // keep the new offering so that it can be reselected
            attCode = offeringID;
        }
        else
        {
            // get
            attCode = Convert.ToInt32(lbox_offerings.SelectedValue);

            // update
            DataAccess.RunNonQueryTransaction("UPDATE " + tablenameOfferings + " "
                                            + "SET OfferingName = '" + offeringName + "' "
                                            + ", RoomNumber = " + roomNumber + " "
                                            + ", IsPrivate = " + isPrivate + " "
                                            + ", Capacity = " + capacity + " "
                                        + "WHERE OfferingID = " + attCode + ";");

            // Update path: attCode is the edited offering's ID, and the name, room, privacy and
            // capacity have just been updated in their own transaction.
            string empty = "";

            // delete all the records from the students detail table
            string sqlPT2 = empty;

            // insert new students
            string sSQL4 = empty;

            // delete all other selected
            string sSQL5 = empty;

            // dump all of the records first and insert new ones
            sqlPT2 = "DELETE FROM " + tablenameOfferingsStudents + " WHERE OfferingID = " + attCode + ";";

            // For each grid row, an insert for this offering and a delete from the other offerings
            // of the flex time are built.
            if (gv_selected_students.Rows.Count > 0)
            {
                for (int i = 0; i < gv_selected_students.Rows.Count; i++)
                {
                    // get
                    isLocked = ((CheckBox)gv_selected_students.Rows[i].FindControl("cb_locked")).Checked;

                    Int64 stuRefNum = Convert.ToInt64(((Label)gv_selected_students.Rows[i].FindControl("lbl_sturefnum")).Text);

                    bool IsStudentSignUp = Convert.ToBoolean(((TextBox)gv_selected_students.Rows[i].FindControl("txt_student_signup")).Text);

                    // insert new ones
                    sSQL4 += "INSERT INTO " + tablenameOfferingsStudents + " (OfferingID, StuRefNum, AttCode, IsLocked, IsStudentSignUp) VALUES " +
                             "( " + attCode + ", " + stuRefNum + ", 0, " + isLocked + ", " + IsStudentSignUp + ");";

                    // delete from other selected
                    sSQL5 += "DELETE " + tablenameOfferingsStudents + " " +
                             "FROM " + tablenameOfferingsStudents + " JOIN " + tablenameOfferings + " " +
                             "ON " + tablenameOfferings + ".OfferingID = " + tablenameOfferingsStudents + ".OfferingID " +
                             "WHERE " + tablenameOfferings + ".FlexScheduleID = " + flexScheduleID + " " +
                             "  AND " + tablenameOfferingsStudents + ".OfferingID <> " + attCode + " " +
                             "  AND " + tablenameOfferingsStudents + ".StuRefNum = " + stuRefNum + ";";
                }
            }

            // subtotal
            if (sqlPT2 != "" || sSQL5 != "" || sSQL4 != "")
            {
                // execute
                DataAccess.RunNonQueryTransaction(sqlPT2 + sSQL5 + sSQL4);
            }
        }

        // reset
        cb_private.Checked = false;
        // The form is cleared so the next add starts blank. The ViewState table keeps its rows
        // until the next add or edit replaces or clears it.
        txt_offering.Text = "";
        txt_capacity.Text = "";
        ddl_rooms.SelectedIndex = 0;
        lbox_students.Items.Clear();
        gv_selected_students.DataSource = new DataTable();
        gv_selected_students.DataBind();

        // reload
        LoadOfferings();

        // reselect the current page
        lbox_offerings.SelectedValue = attCode.ToString();

        // LoadOfferings selects the first offering, and the line before it puts the selection back
        // on the saved one, so the data list shows what was just saved.
        LoadFlexDataList();
    }

    /// <summary>
    /// Opens the editor for the selected offering. It binds rooms, grades, rosters and course
    /// sections, switches the filter to grades, fills the form from the offering row, and loads its
    /// enrolled students into p_dt_selected_students and the grid. The available list is then
    /// reloaded, and students already in the offering are removed from it.
    /// </summary>
    protected void lb_update_offering_Click(object sender, EventArgs e)
    {
        # region Non-dataset settings
        // table names
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tablenameRooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");

        int teacherNumber = Gradebook.GetCurrentTeacherNum();

        // header
        cb_select_all_available.Checked = false;
        // The select-all boxes are unchecked so an earlier check does not carry into this edit.
        cb_select_all_offering.Checked = false;
        gv_selected_students.DataSource = new DataTable();
        gv_selected_students.DataBind();

        // rooms
        ddl_rooms.DataTextField = "Room";
        ddl_rooms.DataValueField = "RoomNumber";
        // Rooms are bound before LoadTeacherCourseSections, because that method preselects a room
        // in this list.
        ddl_rooms.DataSource = LoadRooms();
        ddl_rooms.DataBind();
        ddl_rooms.Items.Insert(0, new ListItem("-", "0"));

        // select request
        LoadGrades("Offering");
        // Grades and rosters are bound before ManageSelect, because ManageSelect calls
        // LoadStudents, which reads those drop-downs.
        LoadRosters("Offering");
        rbl_select.SelectedValue = "G";
        // The grade filter is chosen first, so the grade drop-downs decide the first candidate
        // list.
        ManageSelect();

        // populate course drop down
        LoadTeacherCourseSections("Offering");

        # endregion
        # region dataset
        // offering that we want to edit
        int offeringID = Convert.ToInt32(lbox_offerings.SelectedValue);

        // load the form
        string sqlOffering = "SELECT OfferingID "
                           + ", FlexScheduleID "
                           + ", OfferingName "
                           + ", RoomNumber "
                           + ", IsPrivate "
                           + ", IFNULL(Capacity, 100) AS Capacity "
                           + "FROM " + tablenameOfferings + " "
                           + "WHERE OfferingID = " + offeringID
                           + "   AND TeacherNumber = " + teacherNumber + ";";
        // The query is limited to the current teacher, so the first row exists only for the
        // teacher's own offering. The list box holds only such offerings.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlOffering);

        // bind results to the form
        txt_offering.Text = dt.Rows[0]["OfferingName"].ToString();
        // IFNULL makes a null capacity show as 100 in the edit form.
        txt_capacity.Text = dt.Rows[0]["Capacity"].ToString();
        cb_private.Checked = Convert.ToBoolean(dt.Rows[0]["IsPrivate"]);
        // The saved room overrides the room preselected from the first course section.
        ddl_rooms.SelectedValue = dt.Rows[0]["RoomNumber"].ToString();

        // clear the selection box
        gv_selected_students.DataSource = new DataTable();
        gv_selected_students.DataBind();

        // load selected students
        string sqlSelectedStudents = "SELECT os.StuRefNum "
                                   + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                                   + ", s.LastName "
                                   + ", s.FirstName "
                                   + ", s.MiddleName "
                                   + ", os.AttCode "
                                   + ", os.IsLocked "
                                   + ", os.IsStudentSignUp "
                                   + "FROM " + tablenameOfferingsStudents + " os JOIN " + tablenameStudents + " s "
                                   + "ON os.StuRefNum = s.StuRefNum "
                                   + "WHERE os.OfferingID = " + offeringID + " "
                                   + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        // The selected table is replaced with the offering's saved students, including AttCode and
        // the lock and sign-up flags, and it replaces the empty template.
        p_dt_selected_students = DataAccess.RunSqlQuerywithDataTable(sqlSelectedStudents);
        gv_selected_students.DataSource = p_dt_selected_students;
        gv_selected_students.DataBind();
        # endregion

        // reload the drop down for just the created available names
        LoadStudents("Offering");

        // remove items that already exist on the page
        for (int i = 0; i < p_dt_selected_students.Rows.Count; i++)
        {
            // Each saved student is compared with every item in the available list box.
            Int64 dt_StuRefNum = Convert.ToInt64(p_dt_selected_students.Rows[i]["StuRefNum"]);
            for (int j = 0; j < lbox_students.Items.Count; j++)
            {
                Int64 lbox_StuRefNum = Convert.ToInt64(lbox_students.Items[j].Value);
                if (dt_StuRefNum == lbox_StuRefNum)
                {
                    ListItem li = new ListItem();
                    li.Value = lbox_students.Items[j].Value;
                    li.Text = lbox_students.Items[j].Text;
                    // The copied item matches on Text and Value, so Remove drops the entry with
                    // the same StuRefNum and text.
                    lbox_students.Items.Remove(li);
                }
            }
        }

        // left
        if (lbox_students.Items.Count == 0)
        {
            // The select-all boxes follow the list contents: each is disabled when its side is
            // empty.
            cb_select_all_available.Enabled = false;
        }
        else
        {
            cb_select_all_available.Enabled = true;
        }

        // right
        if (gv_selected_students.Rows.Count == 0)
        {
            cb_select_all_offering.Enabled = false;
        }
        else
        {
            cb_select_all_offering.Enabled = true;
        }

        update_panel_offering.Update();
    }

    /// <summary>
    /// Opens the editor for a new offering. It binds rooms, grades, rosters and course sections,
    /// clears the form and the picked-students table, and loads candidates with the grade filter.
    /// </summary>
    protected void lb_add_offering_Click(object sender, EventArgs e)
    {
        // room settings
        ddl_rooms.DataTextField = "Room";
        ddl_rooms.DataValueField = "RoomNumber";
        // Rooms are bound before LoadTeacherCourseSections, which may preselect the first
        // section's room. The SelectedIndex reset further down then puts the list back on "-".
        ddl_rooms.DataSource = LoadRooms();
        ddl_rooms.DataBind();
        ddl_rooms.Items.Insert(0, new ListItem("-", "0"));

        // select request
        LoadGrades("Offering");
        LoadRosters("Offering");
        rbl_select.SelectedValue = "G";
        // ManageSelect loads the candidates with the grade filter straight away.
        ManageSelect();

        // populate form
        LoadTeacherCourseSections("Offering");
        cb_private.Checked = false;
        txt_offering.Text = "";
        txt_capacity.Text = "";

        // reset selection box
        lbox_students.Items.Clear();
        // Clear removes the rows but keeps the columns, so the add handlers can still call NewRow.
        p_dt_selected_students.Clear();
        gv_selected_students.DataSource = p_dt_selected_students;
        gv_selected_students.DataBind();

        // reload students
        LoadStudents("Offering");

        // reset room
        ddl_rooms.SelectedIndex = 0;

        // hdn_insert is not set here, so LoadStudents and btn_save_Click read whatever value it
        // already holds.
        update_panel_offering.Update();
    }

    /// <summary>
    /// Deletes the selected offering and its enrolments in one transaction. Enrolments go first,
    /// and the lists are then reloaded.
    /// </summary>
    protected void lb_delete_offering_Click(object sender, EventArgs e)
    {
        // table names
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        
        int offeringID = Convert.ToInt32(lbox_offerings.SelectedValue);

        // Both statements go in one transaction, the students first and then the offering row.
        DataAccess.RunNonQueryTransaction("DELETE FROM " + tablenameOfferingsStudents + " WHERE OfferingID = " + offeringID + ";"
                                        + "DELETE FROM " + tablenameOfferings + " WHERE OfferingID = " + offeringID + ";");

        // LoadOfferings selects the next remaining offering, or empties the list, before the data
        // list is redrawn.
        LoadOfferings();
        LoadFlexDataList();
        update_panel_main.Update();
    }
    
    /// <summary>
    /// When checked, moves every available student into the picked table with IsLocked and
    /// IsStudentSignUp set to false, then empties the list box. The text is kept with any " (...)"
    /// suffix, unlike the single-pick handler.
    /// </summary>
    protected void cb_select_all_available_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_select_all_available.Checked)
        {
            // move all from left to right
            for (int i = 0; i < lbox_students.Items.Count; i++)
            {
                ListItem li = new ListItem();

                li.Value = lbox_students.Items[i].Value;
                li.Text = lbox_students.Items[i].Text;

                // Items with an empty value are skipped so no empty StuRefNum is stored.
                if (li.Value != "")
                {
                    // add to the dt
                    DataRow dr = p_dt_selected_students.NewRow();
                    dr["IsLocked"] = false;
                    dr["IsStudentSignUp"] = false;
                    dr["StuRefNum"] = li.Value;
                    dr["StudentName"] = li.Text;
                    p_dt_selected_students.Rows.Add(dr);
                }

                // remove
                lbox_students.Items[i].Value = "";
                // Blanking each item before Clear leaves nothing behind if Clear were skipped. The
                // loop does not change the item count, so no item is missed.
                lbox_students.Items[i].Text = "";
            }
            lbox_students.Items.Clear();

            // rebind to the data
            gv_selected_students.DataSource = p_dt_selected_students;
            gv_selected_students.DataBind();
            gv_selected_students.Focus();

            // buttons
            cb_select_all_available.Checked = false;
            cb_select_all_available.Enabled = false;
            // The box is unchecked and disabled, and the opposite select-all box is enabled, now
            // that everything sits on the right.
            cb_select_all_offering.Enabled = true;
        }
       
    }

    /// <summary>
    /// When checked, moves every picked student back to the available list box, built from the
    /// grid's label and link texts, then clears the picked table.
    /// </summary>
    protected void cb_select_all_offering_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_select_all_offering.Checked)
        {
            // move all from right to left
            for (int i = 0; i < gv_selected_students.Rows.Count; i++)
            {
                // get
                string stuRefNum = ((Label)gv_selected_students.Rows[i].FindControl("lbl_sturefnum")).Text;
                string sFullName = ((LinkButton)gv_selected_students.Rows[i].FindControl("lb_student_name")).Text;

                // Rows with an empty StuRefNum or name are not copied back.
                if (stuRefNum != "" && sFullName != "")
                {
                    ListItem li = new ListItem();
                    li.Value = stuRefNum;
                    li.Text = sFullName;
                    lbox_students.Items.Add(li);
                }
            }
            lbox_students.DataBind();

            // Clear keeps the columns, so students can be picked again afterwards.
            p_dt_selected_students.Clear();

            // rebind to the data
            gv_selected_students.DataSource = p_dt_selected_students;
            gv_selected_students.DataBind();
            lbox_students.Focus();

            // buttons
            cb_select_all_offering.Checked = false;
            // The box is unchecked and disabled, and the left select-all box is enabled, now that
            // the grid is empty.
            cb_select_all_offering.Enabled = false;
            cb_select_all_available.Enabled = true;
        }
    }

    /// <summary>
    /// The roster version of select-all: it moves every candidate into the roster table and empties
    /// the list box. Nothing happens when the box is unchecked.
    /// </summary>
    protected void cb_select_all_roster_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_select_all_roster.Checked)
        {
            // move all the students from left to right
            for (int i = 0; i < lbox_students_roster.Items.Count; i++)
            {
                ListItem li = new ListItem();

                li.Value = lbox_students_roster.Items[i].Value;
                li.Text = lbox_students_roster.Items[i].Text;
                
                if (li.Value != "")
                {
                    // put them in the dt
                    DataRow dr = p_dt_selected_students_roster.NewRow();
                    dr["StuRefNum"] = li.Value;
                    dr["StudentName"] = li.Text;
                    // Only StuRefNum and StudentName are set, the two columns the roster template
                    // and roster query provide.
                    p_dt_selected_students_roster.Rows.Add(dr);
                }

                // take them out
                lbox_students_roster.Items[i].Value = "";
                lbox_students_roster.Items[i].Text = "";
            }
            lbox_students_roster.Items.Clear();
            
            // rebind to the data
            gv_selected_students_roster.DataSource = p_dt_selected_students_roster;
            gv_selected_students_roster.DataBind();
            gv_selected_students_roster.Focus();
        }


    }
    
    /// <summary>
    /// For each offering row it binds the nested student repeater to that row's students. In the
    /// footer it shows the no-data label when the outer repeater has no items.
    /// </summary>
    protected void rpt_offerings_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater repeater = (Repeater)sender;

        // this function will handle changing the rows on the grid view control to be dynamically located
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_students = (Repeater)e.Item.FindControl("rpt_students");
            // CreateChildView uses the relation named "OfferingID" from GetStudentsOfferingData.
            // That relation exists only when the header table had rows, and with no rows no item
            // event reaches this line.
            rpt_students.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("OfferingID");
            rpt_students.DataBind();
        }

        // embedded repeaters have shown no data records
        if (e.Item.ItemType == ListItemType.Footer)
        {
            // In the footer, every item has already been created, so Items.Count is the final
            // number of offerings.
            if (repeater.Items.Count < 1)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
            }
        }
    }

    /// <summary>
    /// For each student row it sets the lock checkbox from the bound lock text and disables the
    /// checkbox when the student signed up. A signed-up student's lock cannot be toggled from the
    /// data list.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // for the checkbox controls that are not checked, make the student sign up location enabled
        Repeater repeater = (Repeater)sender;

        switch(e.Item.ItemType)
        {
            case ListItemType.Item:
            case ListItemType.AlternatingItem:
                // get
                bool isStudentSignUp = Convert.ToBoolean(((Label)(e.Item.FindControl("lbl_student_signup"))).Text);
                CheckBox isLocked = (CheckBox)(e.Item.FindControl("cb_locked"));

                // checkbox
                if (Convert.ToBoolean(((Label)(e.Item.FindControl("lbl_locked"))).Text))
                {
                    isLocked.Checked = true;
                }
                else
                {
                    isLocked.Checked = false;
                }

                // disable not checked
                if (isStudentSignUp)
                {
                    // Disabling the box leaves it showing the saved value while blocking changes
                    // to it.
                    isLocked.Enabled = false;
                }
                else
                {
                    isLocked.Enabled = true;
                }

                break;
        }

        // embedded repeaters have shown no data records
        if (e.Item.ItemType == ListItemType.Footer)
        {
            // The footer shows its no-data label when this offering has no students.
            if (repeater.Items.Count < 1)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
            }
        }
    }

    /// <summary>
    /// Writes one student's lock flag for the selected offering as soon as its checkbox changes,
    /// then redraws the data list. The student is found through the checkbox's naming container,
    /// the repeater item that holds it.
    /// </summary>
    protected void cb_locked_CheckedChanged(object sender, EventArgs e)
    {
        // tables
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
 
        // vars
        int iSelectedOfferingID = Convert.ToInt32(lbox_offerings.SelectedValue);

        // get
        CheckBox cb_locked = (CheckBox)sender;
        // The label with the StuRefNum sits in the same repeater item as the checkbox, so the
        // naming container finds the matching student.
        Int64 studentID = Convert.ToInt64(((Label)(cb_locked.NamingContainer.FindControl("lbl_sturefnum"))).Text);
        string sqlPT = "";

        // update
        if (cb_locked.Checked)
        {
            sqlPT = "UPDATE " + tablenameOfferingsStudents + " "
                  + "SET IsLocked = 1 "
                  + "WHERE OfferingID = " + iSelectedOfferingID + " "
                  + "  AND StuRefNum = " + studentID + ";";
        }
        else
        {
            sqlPT = "UPDATE " + tablenameOfferingsStudents + " "
                  + "SET IsLocked = 0 "
                  + "WHERE OfferingID = " + iSelectedOfferingID + " "
                  + "   AND StuRefNum = " + studentID + ";";
        }

        // Only the lock column changes. Enrolment and sign-up stay as they are.
        DataAccess.RunNonQueryTransaction(sqlPT);

        LoadFlexDataList();
    }

    /// <summary>
    /// Binds the grade-from and grade-to drop-downs of one editor to the building's grades. From
    /// defaults to the first grade and To to the last, so the default range covers every grade.
    /// </summary>
    protected void LoadGrades(string caller)
    {
        DataTable dt = Student.LoadGradesAllBuilding(false);

        switch (caller)
        {
            case "Offering":
                // populate grades From drop down
                ddl_grade_from.DataTextField = "Grade";
                ddl_grade_from.DataValueField = "GradeNumber";
                ddl_grade_from.DataSource = dt;
                ddl_grade_from.DataBind();
                // Index 0 as "from" with the last index as "to" gives the widest range, which
                // GetSQLGradeFilter turns into its SQL clause.
                ddl_grade_from.SelectedIndex = 0;

                // populate grades To drop down
                ddl_grade_to.DataTextField = "Grade";
                ddl_grade_to.DataValueField = "GradeNumber";
                ddl_grade_to.DataSource = dt;
                ddl_grade_to.DataBind();
                ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
                break;
            case "Roster":
                // populate grades From drop down
                ddl_grade_from_roster.DataTextField = "Grade";
                ddl_grade_from_roster.DataValueField = "GradeNumber";
                ddl_grade_from_roster.DataSource = dt;
                ddl_grade_from_roster.DataBind();
                ddl_grade_from_roster.SelectedIndex = 0;

                // populate grades To drop down
                ddl_grade_to_roster.DataTextField = "Grade";
                ddl_grade_to_roster.DataValueField = "GradeNumber";
                ddl_grade_to_roster.DataSource = dt;
                ddl_grade_to_roster.DataBind();
                ddl_grade_to_roster.SelectedIndex = ddl_grade_to_roster.Items.Count - 1;
                break;
            case "StaffOfferings":
                // populate grades From drop down
                ddl_grade_from_staff_offerings.DataTextField = "Grade";
                ddl_grade_from_staff_offerings.DataValueField = "GradeNumber";
                ddl_grade_from_staff_offerings.DataSource = dt;
                ddl_grade_from_staff_offerings.DataBind();
                ddl_grade_from_staff_offerings.SelectedIndex = 0;

                // populate grades To drop down
                ddl_grade_to_staff_offerings.DataTextField = "Grade";
                ddl_grade_to_staff_offerings.DataValueField = "GradeNumber";
                ddl_grade_to_staff_offerings.DataSource = dt;
                ddl_grade_to_staff_offerings.DataBind();
                ddl_grade_to_staff_offerings.SelectedIndex = ddl_grade_to_staff_offerings.Items.Count - 1;
                break;
        }
    }

    /// <summary>
    /// The radio change shows the matching filter controls and reloads candidates.
    /// </summary>
    protected void rbl_select_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelect();
    }

    /// <summary>
    /// The roster radio change does the same for the roster editor.
    /// </summary>
    protected void rbl_select_roster_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelectRoster();
    }

    /// <summary>
    /// Shows the filter controls for the chosen mode: grades for G, courses for C, rosters for R
    /// and none for A. It then reloads the offering editor's candidates. An unlisted value leaves
    /// visibility as it was but still reloads.
    /// </summary>
    protected void ManageSelect()
    {
        switch (rbl_select.SelectedValue)
        {
            case "G":
                ph_courses.Visible = false;
                ph_grades.Visible = true;
                ph_rosters.Visible = false;
                break;
            case "C":
                ph_courses.Visible = true;
                ph_grades.Visible = false;
                ph_rosters.Visible = false;
                break;
            case "A":
                ph_courses.Visible = false;
                ph_grades.Visible = false;
                ph_rosters.Visible = false;
                break;
            case "R":
                ph_courses.Visible = false;
                ph_grades.Visible = false;
                ph_rosters.Visible = true;
                break;
        }

        // Candidates are reloaded after every mode change, because GetStudentData reads the same
        // radio value.
        LoadStudents("Offering");
        update_panel_offering.Update();
    }

    /// <summary>
    /// The roster editor's version handles G, C and A only. It then reloads the roster candidates.
    /// </summary>
    protected void ManageSelectRoster()
    {
        switch (rbl_select_roster.SelectedValue)
        {
            case "G":
                ph_courses_roster.Visible = false;
                ph_grades_roster.Visible = true;
                break;
            case "C":
                ph_courses_roster.Visible = true;
                ph_grades_roster.Visible = false;
                break;
            case "A":
                ph_courses_roster.Visible = false;
                ph_grades_roster.Visible = false;
                break;
        }

        LoadStudents("Roster");
        update_panel_roster.Update();
    }

    /// <summary>
    /// A new grade bound reloads the offering candidates.
    /// </summary>
    protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudents("Offering");
        update_panel_offering.Update();
    }

    /// <summary>
    /// A new grade bound reloads the roster candidates.
    /// </summary>
    protected void ddl_grade_roster_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudents("Roster");
        update_panel_roster.Update();
    }

    /// <summary>
    /// Sets each grid row's lock checkbox from the hidden lock text box. An empty text, as from a
    /// row added without a saved lock value, leaves it unchecked.
    /// </summary>
    protected void gv_selected_students_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox c = (CheckBox)e.Row.FindControl("cb_locked");
            TextBox t = (TextBox)e.Row.FindControl("txt_locked");

            if (t.Text != "")
            {
                // The text box holds the bound IsLocked value, which must be "True" or "False" for
                // Convert.ToBoolean.
                c.Checked = Convert.ToBoolean(t.Text);
            }
            else
            {
                c.Checked = false;
            }
        }
    }

    /// <summary>
    /// Moves one picked student back to the available list when their name link is clicked. The row
    /// is removed from the table by its grid row index, and the select-all boxes are updated.
    /// </summary>
    protected void lb_student_name_Click(object sender, EventArgs e)
    {
        // get
        LinkButton lb = (LinkButton)sender;
        string name = lb.Text;
        GridViewRow gvr = (GridViewRow)lb.NamingContainer;
        string studentID = ((Label)gvr.FindControl("lbl_sturefnum")).Text;
        
        // remove from dt
        p_dt_selected_students.Rows.RemoveAt(gvr.RowIndex);
        // RemoveAt uses the grid row index, which works because the grid is bound straight from
        // this table in table order. AcceptChanges then clears any pending change state.
        p_dt_selected_students.AcceptChanges();

        //refresh dt
        gv_selected_students.DataSource = p_dt_selected_students;
        gv_selected_students.DataBind();

        ListItem li = new ListItem();
        li.Value = studentID;
        li.Text = name;
        // The link text goes back as it is. The single-pick handler cut the suffix off, so the
        // returned item has no suffix.
        lbox_students.Items.Add(li);

        // buttons
        if (lbox_students.Items.Count > 0)
        {
            cb_select_all_available.Enabled = true;
        }
        else
        {
            cb_select_all_available.Enabled = false;
        }

        // Only the right select-all box is disabled when the grid is empty. The left one has
        // already been enabled.
        if (gv_selected_students.Rows.Count == 0)
        {
            cb_select_all_offering.Enabled = false;
        }

        update_panel_offering.Update();
    }

    /// <summary>
    /// The roster version of moving a picked student back to the available list, removed by grid
    /// row index.
    /// </summary>
    protected void lb_student_name_roster_Click(object sender, EventArgs e)
    {
        // get
        LinkButton lb = (LinkButton)sender;
        string name = lb.Text;
        GridViewRow gvr = (GridViewRow)lb.NamingContainer;
        string studentID = ((Label)gvr.FindControl("lbl_sturefnum")).Text;

        // remove from dt
        p_dt_selected_students_roster.Rows.RemoveAt(gvr.RowIndex);
        p_dt_selected_students_roster.AcceptChanges();

        //refresh dt
        gv_selected_students_roster.DataSource = p_dt_selected_students_roster;
        gv_selected_students_roster.DataBind();

        ListItem li = new ListItem();
        li.Value = studentID;
        li.Text = name;
        // No select-all boxes are updated in the roster editor.
        lbox_students_roster.Items.Add(li);
    }

    /// <summary>
    /// Opens the roster editor in create mode. It binds grades, course sections and rosters,
    /// switches the filter to grades and loads candidates.
    /// </summary>
    protected void lb_student_rosters_Click(object sender, EventArgs e)
    {
        // create new roster defaults
        ph_roster_name.Visible = true;
        lb_delete_roster.Visible = false;
        txt_roster_name.Text = "";

        // select request
        LoadGrades("Roster");
        LoadTeacherCourseSections("Roster");
        // LoadRosters selects the "<Create New Roster>" placeholder, so the candidate load that
        // follows sees roster 0.
        LoadRosters("Roster");
        rbl_select_roster.SelectedValue = "G";
        // ManageSelectRoster loads the candidates and the empty selected roster.
        ManageSelectRoster();

        update_panel_roster.Update();
    }

    /// <summary>
    /// Switches between creating, with the name box shown, and editing an existing roster, with
    /// delete shown, according to whether the selected value is above 0. Candidates and members are
    /// then reloaded.
    /// </summary>
    protected void ddl_rosters_roster_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Convert.ToInt32(ddl_rosters_roster.SelectedValue) > 0)
        {
            ph_roster_name.Visible = false;
            lb_delete_roster.Visible = true;
        }
        else
        {
            ph_roster_name.Visible = true;
            lb_delete_roster.Visible = false;
        }

        LoadStudents("Roster");
        update_panel_roster.Update();
    }

    /// <summary>
    /// Saves the roster editor. An existing roster has its members deleted and the grid members
    /// inserted again in one transaction. A new roster is inserted first to get its ID, and its
    /// members are then inserted. Either way the roster list is reloaded, the saved roster is
    /// selected, and its members come back from the database.
    /// </summary>
    protected void btn_save_roster_Click(object sender, EventArgs e)
    {
        // table names
        string tablenameRosters = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Rosters");
        string tablenameRosterStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Rosters_Students");

        // vars
        int currentTeacherNumber = Gradebook.GetCurrentTeacherNum();

        int rosterID = Convert.ToInt32(ddl_rosters_roster.SelectedValue);

        if (rosterID > 0)
        {
            // update

            string sqlPT2 = "";
            string sqlPT3 = "";
            string sqlPT4 = "";


            // dump existing attendees
            sqlPT2 = "DELETE FROM " + tablenameRosterStudents + " WHERE RosterID = " + rosterID + ";";

            // save updates
            if (gv_selected_students_roster.Rows.Count > 0)
            {
                // Members are read from the grid labels, so unsaved picks in the ViewState table
                // count only once they have been bound.
                for (int i = 0; i < gv_selected_students_roster.Rows.Count; i++)
                {
                    Int64 stuRefNum = Convert.ToInt64(((Label)gv_selected_students_roster.Rows[i].FindControl("lbl_sturefnum")).Text);

                    // insert
                    sqlPT4 += "INSERT INTO " + tablenameRosterStudents + " (RosterID, StuRefNum) VALUES (" + rosterID + ", " + stuRefNum + ");";
                }
            }

            // execute
            if (sqlPT2 != "" || sqlPT3 != "" || sqlPT4 != "")
            {
                // The delete and the inserts run as one transaction, so the roster's members are
                // replaced in one step.
                DataAccess.RunNonQueryTransaction(sqlPT2 + sqlPT3 + sqlPT4);
            }
        }
        else
        {
            // create

            string rosterNameCleaned = Common_thread_safe.StringCleaner(txt_roster_name.Text);
            // The roster name is cleaned and quoted. It belongs to the current teacher, which is
            // how LoadRosters finds it later.
            string sqlPT = "INSERT INTO " + tablenameRosters + " (RosterName, TeacherNumber) VALUES ('" + rosterNameCleaned + "', " + currentTeacherNumber + ");";
            // The identity of the new roster is needed for the member rows.
            int myRosterID = DataAccess.RunInsertTranReturnIdentity(sqlPT);

            string sqlPT2 = "";
            string sqlPT3 = "";
            string sqlPT4 = "";


            // save
            if (gv_selected_students_roster.Rows.Count > 0)
            {
                for (int i = 0; i < gv_selected_students_roster.Rows.Count; i++)
                {
                    Int64 stuRefNum = Convert.ToInt64(((Label)gv_selected_students_roster.Rows[i].FindControl("lbl_sturefnum")).Text);

                    // insert
                    sqlPT4 += "INSERT INTO " + tablenameRosterStudents + " (RosterID, StuRefNum) VALUES (" + myRosterID + ", " + stuRefNum + ");";
                }
            }

            // execute
            if (sqlPT3 != "" || sqlPT4 != "")
            {
                // A new roster with no members skips the transaction, because both strings stay
                // empty.
                DataAccess.RunNonQueryTransaction(sqlPT3 + sqlPT4);
            }

            // The new ID replaces 0 so the saved roster is selected below.
            rosterID = myRosterID;
        }

        LoadRosters("Roster");

        if (rosterID > 0)
        {
            ph_roster_name.Visible = false;
            lb_delete_roster.Visible = true;
            txt_roster_name.Text = "";
        }

        // get records and bind
        ddl_rosters_roster.SelectedValue = rosterID.ToString();
        // LoadRosters rebinds the list and selects the placeholder, and the line before this puts
        // the selection on the saved roster so LoadStudents reloads its members from the database.
        LoadStudents("Roster");
        gv_selected_students_roster.DataSource = p_dt_selected_students_roster;
        gv_selected_students_roster.DataBind();
        update_panel_roster.Update();
    }

    /// <summary>
    /// Deletes the selected roster and its members in one transaction, members first. The list and
    /// candidates are then reloaded in create mode.
    /// </summary>
    protected void lb_delete_roster_Click(object sender, EventArgs e)
    {
        // tablenames
        string tablenameRosters = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Rosters");
        string tablenameRosters_Students = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Rosters_Students");

        //get
        int rosterID = Convert.ToInt32(ddl_rosters_roster.SelectedValue);

        // delete
        string sqlPT = "DELETE FROM " + tablenameRosters_Students + " WHERE RosterID = " + rosterID + ";";
        string sqlPT2 = "DELETE FROM " + tablenameRosters + " WHERE RosterID = " + rosterID + ";";
        // With the placeholder selected, both deletes target RosterID 0.
        DataAccess.RunNonQueryTransaction(sqlPT + sqlPT2);

        LoadRosters("Roster");
        LoadStudents("Roster");
    }

    /// <summary>
    /// Opens the staff offerings panel for other teachers' offerings in the selected flex time. It
    /// lists them, shows the first one's details, binds the grade filters and loads students with
    /// the grade filter.
    /// </summary>
    protected void lb_staff_offerings_Click(object sender, EventArgs e)
    {
        // populate data
        LoadStaffOfferings();
        // LoadStaffOfferings selects the first offering before LoadStaffOfferingInfo reads it, so
        // the order of these two calls matters.
        LoadStaffOfferingInfo();

        // submit to load drop downs
        LoadGrades("StaffOfferings");

        // select request
        rbl_select_staff_offerings.SelectedValue = "G";
        // LoadGrades runs before this so the grade filter has values when candidates are loaded.
        ManageSelectStaffOfferings();

        update_panel_staff_offerings.Update();
    }

    /// <summary>
    /// Picking another staff offering redraws its details and its student lists.
    /// </summary>
    protected void lbox_staff_offerings_SelectedIndexChanged(object sender, EventArgs e)
    {
        // populate data
        LoadStaffOfferingInfo();
        LoadStudentsStaffOfferings();
    }

    /// <summary>
    /// Moves one student out of the staff offering's picked grid back to its available list,
    /// matched by grid row index.
    /// </summary>
    protected void lb_student_name_staff_offerings_Click(object sender, EventArgs e)
    {
        // get
        LinkButton lb = (LinkButton)sender;
        string name = lb.Text;
        GridViewRow gvr = (GridViewRow)lb.NamingContainer;
        string studentID = ((Label)gvr.FindControl("lbl_sturefnum")).Text;

        // remove from dt
        p_dt_selected_students_staff_offerings.Rows.RemoveAt(gvr.RowIndex);
        p_dt_selected_students_staff_offerings.AcceptChanges();

        //refresh dt
        gv_selected_students_staff_offerings.DataSource = p_dt_selected_students_staff_offerings;
        gv_selected_students_staff_offerings.DataBind();

        ListItem li = new ListItem();
        li.Value = studentID;
        li.Text = name;
        // The panel is not refreshed here.
        lbox_students_staff_offerings.Items.Add(li);
    }

    /// <summary>
    /// Loads candidates and current students for the selected staff offering. Candidates are
    /// building members outside grade 98 who are not in any offering of this flex time, filtered by
    /// the teacher's homeroom (A) or a grade range (G). The current students replace
    /// p_dt_selected_students_staff_offerings. The save button is enabled when either list has
    /// rows.
    /// </summary>
    protected void LoadStudentsStaffOfferings()
    {
        // table names
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");

        // selections on the page
        int flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);
        // Both list boxes need a selection here, or Convert.ToInt32 throws.
        int offeringID = Convert.ToInt32(lbox_staff_offerings.SelectedValue);

        // question setup
        string parmRadioButton = rbl_select_staff_offerings.SelectedValue;

        // refine query
        string sqlTemp = "";
        switch (parmRadioButton)
        {
            // Homeroom mode limits candidates to students whose first or second homeroom is the
            // user's teacher number.
            case "A":
                //get teacher number
                int currentTeacherNumber = Gradebook.GetCurrentTeacherNum();
                sqlTemp = "AND (Homeroom = " + currentTeacherNumber + " OR Homeroom2 = " + currentTeacherNumber + ") ";
                break;
            // Grade mode uses the same clause builder as the other editors, and that clause begins
            // with "AND".
            case "G":
                string parmGradeFromValue = ddl_grade_from_staff_offerings.SelectedValue;
                string parmGradeToValue = ddl_grade_to_staff_offerings.SelectedValue;
                sqlTemp = GetSQLGradeFilter(parmGradeFromValue, parmGradeToValue);
                break;
        }

        // The select-all box is unchecked each time the candidates reload.
        cb_select_all_staff_offerings.Checked = false;

        // load available students
        string sqlPT = "SELECT StuRefNum "
                     + ", CONCAT(LastName, ', ', FirstName) AS StudentName "
                     + "FROM " + tablenameStudents + " "
                     + "WHERE DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " "
                     + "    AND IsMember = 1 "
                     + "    AND Grade <> 98 "
                     + "    AND StuRefNum NOT IN (SELECT StuRefNum FROM " + tablenameOfferings + " o JOIN " + tablenameOfferingsStudents + " os ON o.OfferingID = os.OfferingID WHERE FlexScheduleID = " + flexScheduleID + ") "
                     + sqlTemp
                     + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        // The NOT IN subquery drops every student already in any offering of this flex time,
        // including this one.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlPT);

        lbox_students_staff_offerings.DataSource = dt;
        lbox_students_staff_offerings.DataValueField = "StuRefNum";
        lbox_students_staff_offerings.DataTextField = "StudentName";
        lbox_students_staff_offerings.DataBind();

        // load selected students
        string sqlPT2 = "SELECT os.StuRefNum "
                      + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                      + ", os.AttCode "
                      + ", os.IsLocked "
                      + ", os.IsStudentSignUp "
                      + "FROM " + tablenameOfferingsStudents + " os JOIN " + tablenameStudents + " s "
                      + "ON os.StuRefNum = s.StuRefNum "
                      + "WHERE os.OfferingID = " + offeringID + " "
                      + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        // The saved enrolment replaces any unsaved picks in the ViewState table.
        p_dt_selected_students_staff_offerings = DataAccess.RunSqlQuerywithDataTable(sqlPT2);
        gv_selected_students_staff_offerings.DataSource = p_dt_selected_students_staff_offerings;
        gv_selected_students_staff_offerings.DataBind();

        // remove items that already exist on the page
        for (int i = 0; i < p_dt_selected_students_staff_offerings.Rows.Count; i++)
        {
            // This pass drops available entries that match a picked StuRefNum by Text and Value.
            Int64 dt_StuRefNum = Convert.ToInt64(p_dt_selected_students_staff_offerings.Rows[i]["StuRefNum"]);
            for (int j = 0; j < lbox_students_staff_offerings.Items.Count; j++)
            {
                Int64 lbox_StuRefNum = Convert.ToInt64(lbox_students_staff_offerings.Items[j].Value);
                if (dt_StuRefNum == lbox_StuRefNum)
                {
                    ListItem li = new ListItem();
                    li.Value = lbox_students_staff_offerings.Items[j].Value;
                    li.Text = lbox_students_staff_offerings.Items[j].Text;
                    lbox_students_staff_offerings.Items.Remove(li);
                }
            }
        }

        // buttons
        if (dt.Rows.Count > 0 || p_dt_selected_students_staff_offerings.Rows.Count > 0)
        {
            // Saving is allowed when either side has rows.
            btn_save_staff_offerings.Enabled = true;
        }
        else
        {
            btn_save_staff_offerings.Enabled = false;
        }
    }

    /// <summary>
    /// Lists other teachers' offerings in the selected flex time as "teacher - offering", sorted by
    /// teacher and then offering name. The first one is selected, and the panel is enabled only
    /// when any exist.
    /// </summary>
    protected void LoadStaffOfferings()
    {
        // tables
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameSysInfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        int currentTeacherNumber = Gradebook.GetCurrentTeacherNum();

        string selectedFlexScheduleID = lbox_flex_schedules.SelectedValue;



        DataTable dt = new DataTable();

        // With no flex time selected, the table stays empty and the panel is disabled below.
        if (selectedFlexScheduleID != "")
        {
            // load offerings that others have
            // concat is used to make sure that it displays in the correct sort order
            string sqlOfferings = "SELECT o.OfferingID "
                                + ", o.FlexScheduleID "
                                + ", o.OfferingName "
                                + ", tCY.Teacher "
                                + ", CONCAT(tCY.Teacher, ' - ', o.OfferingName) AS FullOfferingName "
                                + "FROM " + tablenameOfferings + " o "
                                + "JOIN " + tablenameSysInfoTeachers + " tCY "
                                + "  ON o.TeacherNumber = tCY.TeacherNumber "
                                + "WHERE o.FlexScheduleID = " + Convert.ToInt32(selectedFlexScheduleID)
                                + "  AND o.TeacherNumber <> " + currentTeacherNumber + " "
                                + "ORDER BY tCY.Teacher, o.OfferingName;";
            // The sort uses the same teacher and offering columns that the label is built from, so
            // the list reads in label order.
            dt = DataAccess.RunSqlQuerywithDataTable(sqlOfferings);
        }

        lbox_staff_offerings.DataSource = dt;
        lbox_staff_offerings.DataValueField = "OfferingID";
        lbox_staff_offerings.DataTextField = "FullOfferingName";
        lbox_staff_offerings.DataBind();

        if (dt.Rows.Count > 0)
        {
            // Selecting index 0 lets LoadStaffOfferingInfo read a value straight away.
            lbox_staff_offerings.SelectedIndex = 0;
            pnl_staff_offerings.Enabled = true;
        }
        else
        {
            pnl_staff_offerings.Enabled = false;
        }
    }

    /// <summary>
    /// Shows teacher, offering name, room, enrolled count, capacity and privacy for the selected
    /// staff offering. The enrolled count is computed from a second query of its enrolments.
    /// </summary>
    protected void LoadStaffOfferingInfo()
    {
        // tables
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tablenameSysInfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablenameRooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
       
        // The labels are cleared first so an empty result shows blanks. The enrolled label is not
        // in this list.
        lbl_teacher_staff_offerings_data.Text = "";
        lbl_offering_name_staff_offerings_data.Text = "";
        lbl_room_staff_offerings_data.Text = "";
        lbl_capacity_staff_offerings_data.Text = "";
        lbl_private_staff_offerings_data.Text = "";

        int flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);
        int offeringID = Convert.ToInt32(lbox_staff_offerings.SelectedValue);

        // first sql
        string sqlPT = "SELECT DISTINCT o.OfferingName , tCY.Teacher "
                    + ", IFNULL(r.Room, r.RoomNumber) AS Room "
                    + ", (CASE WHEN o.IsPrivate = 1 THEN 'Yes' ELSE 'No' END) AS IsPrivateDisplay "
                    + ", o.Capacity "
                    + ", 0 AS Enrolled "
                    + ", '00/00' As EnrolledPerCapacity "
                    + "FROM " + tablenameOfferings + " o "
                    + "JOIN " + tablenameRooms + " r"
                    + "  ON o.RoomNumber = r.RoomNumber "
                    + "JOIN " + tablenameSysInfoTeachers + " tCY "
                    + "  ON tCY.TeacherNumber = o.TeacherNumber "
                    + "WHERE o.FlexScheduleID = " + flexScheduleID + " "
                    + "  AND o.OfferingID = " + offeringID + ";";
        // The inner joins to rooms and teachers mean an offering without a matching room or
        // teacher returns no row.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlPT);

        // second sql
        string sqlPT2 = "SELECT DISTINCT o.FlexScheduleID "
                      + ", o.OfferingID "
                      + ", os.StuRefNum "
                      + ", os.AttCode "
                      + ", os.IsLocked "
                      + ", os.IsStudentSignUp "
                      + "FROM " + tablenameOfferings + " o JOIN " + tablenameOfferingsStudents + " os "
                      + "  ON o.OfferingID = os.OfferingID "
                      + "WHERE o.FlexScheduleID = " + flexScheduleID + " "
                      + "  AND o.OfferingID = " + offeringID + " ";
        // Every enrolment row of the offering is returned, and only the row count is used.
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(sqlPT2);

        // make lbl_capacity show the right values
        int maxCapacity = Convert.ToInt32(dt.Rows[0]["Capacity"]);
        // Enrolled is filled from the count, so 12 enrolments in a capacity of 20 give 12 and
        // "12/20".
        dt.Rows[0]["Enrolled"] = dt2.Rows.Count;
        dt.Rows[0]["EnrolledPerCapacity"] = dt2.Rows.Count + "/" + maxCapacity;


        // The labels are set from the first row.
        if (dt.Rows.Count > 0)
        {
            lbl_teacher_staff_offerings_data.Text = dt.Rows[0]["Teacher"].ToString();
            lbl_offering_name_staff_offerings_data.Text = dt.Rows[0]["OfferingName"].ToString();
            lbl_room_staff_offerings_data.Text = dt.Rows[0]["Room"].ToString();
            lbl_enrolled_staff_offerings_data.Text = dt.Rows[0]["Enrolled"].ToString();
            lbl_capacity_staff_offerings_data.Text = dt.Rows[0]["Capacity"].ToString();
            lbl_private_staff_offerings_data.Text = dt.Rows[0]["IsPrivateDisplay"].ToString();
        }
    }

    /// <summary>
    /// Moves every candidate into the staff offering's picked table with the flags set to false,
    /// then empties the list box. Nothing happens when the box is unchecked.
    /// </summary>
    protected void cb_select_all_staff_offerings_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_select_all_staff_offerings.Checked)
        {
            // move all from left to right
            for (int i = 0; i < lbox_students_staff_offerings.Items.Count; i++)
            {
                ListItem li = new ListItem();

                li.Value = lbox_students_staff_offerings.Items[i].Value;
                li.Text = lbox_students_staff_offerings.Items[i].Text;

                if (li.Value != "")
                {
                    // add to the dt
                    DataRow dr = p_dt_selected_students_staff_offerings.NewRow();
                    dr["IsLocked"] = false;
                    dr["IsStudentSignUp"] = false;
                    dr["StuRefNum"] = li.Value;
                    dr["StudentName"] = li.Text;
                    // Each new row matches the schema of the loaded enrolment query, whose AttCode
                    // is left unset.
                    p_dt_selected_students_staff_offerings.Rows.Add(dr);
                }

                // remove
                lbox_students_staff_offerings.Items[i].Value = "";
                lbox_students_staff_offerings.Items[i].Text = "";
            }
            lbox_students_staff_offerings.Items.Clear();

            // rebind to the data
            gv_selected_students_staff_offerings.DataSource = p_dt_selected_students_staff_offerings;
            gv_selected_students_staff_offerings.DataBind();
            gv_selected_students_staff_offerings.Focus();
        }

    }

    /// <summary>
    /// Moves one candidate into the staff offering's picked grid. Any " (...)" suffix is cut from
    /// the stored name, and the entry is removed from the list by Text and Value.
    /// </summary>
    protected void lbox_students_staff_offerings_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_students_staff_offerings.SelectedItem.Value;

        // fullnamelastfirst - striped off (teacher - offeringname)
        li.Text = lbox_students_staff_offerings.SelectedItem.Text;
        string fullnamelastfirst = li.Text;
        // Only a suffix found after position 0 is cut.
        int pos1 = li.Text.IndexOf(" (");
        if (pos1 > 0)
        {
            fullnamelastfirst = li.Text.Substring(0, pos1);
        }


        if (li.Value != "")
        {
            // add it to the dt
            DataRow dr = p_dt_selected_students_staff_offerings.NewRow();
            dr["IsLocked"] = false;
            dr["IsStudentSignUp"] = false;
            dr["StuRefNum"] = li.Value;
            dr["StudentName"] = fullnamelastfirst;
            p_dt_selected_students_staff_offerings.Rows.Add(dr);
        }
        // rebind the data
        gv_selected_students_staff_offerings.DataSource = p_dt_selected_students_staff_offerings;
        gv_selected_students_staff_offerings.DataBind();

        // remove it
        lbox_students_staff_offerings.Items.Remove(li);
        lbox_students_staff_offerings.Focus();
        
        // The panel is refreshed so both lists redraw.
        update_panel_staff_offerings.Update();
    }

    /// <summary>
    /// Sets each staff grid row's lock checkbox from its hidden text box, treating empty text as
    /// unlocked.
    /// </summary>
    protected void gv_selected_students_staff_offerings_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox c = (CheckBox)e.Row.FindControl("cb_locked");
            TextBox t = (TextBox)e.Row.FindControl("txt_locked");

            if (t.Text != "")
            {
                c.Checked = Convert.ToBoolean(t.Text);
            }
            else
            {
                c.Checked = false;
            }
        }
    }

    /// <summary>
    /// Saves the staff offering's enrolment. It deletes the offering's students, removes each
    /// picked student from the other offerings of this flex time, and inserts the picks with their
    /// lock and sign-up flags, all in one transaction. The detail labels are then refreshed.
    /// </summary>
    protected void btn_save_staff_offerings_Click(object sender, EventArgs e)
    {
        // table names
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

        // temp vars
        int flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);

        // update
        int offeringID = Convert.ToInt32(lbox_staff_offerings.SelectedValue);

        // sqlupdate
        string sqlPT2 = "";
        string sqlPT3 = "";
        string sqlPT4 = "";

        // dump all of the records first and insert new ones
        // delete all the records from the students detail table
        sqlPT2 = "DELETE FROM " + tablenameOfferingsStudents + " WHERE OfferingID = " + offeringID + ";";

        // Students are read from the grid, so the lock checkbox states set there are what get
        // saved.
        if (gv_selected_students_staff_offerings.Rows.Count > 0)
        {
            for (int i = 0; i < gv_selected_students_staff_offerings.Rows.Count; i++)
            {
                // get
                bool isLocked = ((CheckBox)gv_selected_students_staff_offerings.Rows[i].FindControl("cb_locked")).Checked;

                Int64 stuRefNum = Convert.ToInt64(((Label)gv_selected_students_staff_offerings.Rows[i].FindControl("lbl_sturefnum")).Text);

                // The sign-up flag is kept from the hidden text box, so a student's own sign-up is
                // not lost when a teacher saves.
                bool IsStudentSignUp = Convert.ToBoolean(((TextBox)gv_selected_students_staff_offerings.Rows[i].FindControl("txt_student_signup")).Text);

                
                // insert
                sqlPT4 += "INSERT INTO " + tablenameOfferingsStudents + " (OfferingID, StuRefNum, AttCode, IsLocked, IsStudentSignUp) VALUES " +
                         "(" + offeringID + ", " + stuRefNum + ", 0, " + isLocked + ", " + IsStudentSignUp + ");";

                // delete all other selections
                sqlPT3 += "DELETE " + tablenameOfferingsStudents + " " +
                          "FROM " + tablenameOfferingsStudents + " JOIN " + tablenameOfferings + " " +
                          "ON " + tablenameOfferings + ".OfferingID = " + tablenameOfferingsStudents + ".OfferingID " +
                          "WHERE " + tablenameOfferings + ".FlexScheduleID = " + flexScheduleID + " " +
                          "  AND " + tablenameOfferingsStudents + ".OfferingID <> " + offeringID + " " +
                          "  AND " + tablenameOfferingsStudents + ".StuRefNum = " + stuRefNum + ";";
            }
        }

        // subtotal
        if (sqlPT2 != "" || sqlPT3 != "" || sqlPT4 != "")
        {
            // execute
            DataAccess.RunNonQueryTransaction(sqlPT2 + sqlPT3 + sqlPT4);
        }

        // reload data
        LoadStaffOfferingInfo();
    }

    /// <summary>
    /// Opens the copy dialog for the selected offering. It lists later flex times, binds rooms,
    /// fills the form from the offering row and loads all of its students as the default copy set.
    /// </summary>
    protected void lb_copy_offering_Click(object sender, EventArgs e)
    {
        // table names
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");

        int currentTeacherNumber = Gradebook.GetCurrentTeacherNum();

        // load flextimes
        LoadFlexTimesCopy();

        // rooms
        ddl_rooms_copy.DataTextField = "Room";
        ddl_rooms_copy.DataValueField = "RoomNumber";
        // The room list is bound before the offering's room is selected, because selecting a value
        // needs the item to exist.
        ddl_rooms_copy.DataSource = LoadRooms();
        ddl_rooms_copy.DataBind();
        ddl_rooms_copy.Items.Insert(0, new ListItem("-", "0"));
 
        // offering that we want to copy
        int offeringID = Convert.ToInt32(lbox_offerings.SelectedValue);

        // load the form
        string sqlOffering = "SELECT OfferingID "
                           + ", FlexScheduleID "
                           + ", OfferingName "
                           + ", RoomNumber "
                           + ", IsPrivate "
                           + ", Capacity "
                           + "FROM " + tablenameOfferings + " "
                           + "WHERE OfferingID = " + offeringID
                           + "   AND TeacherNumber = " + currentTeacherNumber + ";";
        // The query is limited to the current teacher, so the row exists only for the teacher's
        // own offering. Unlike the edit form, a null capacity is not defaulted here.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlOffering);

        // bind results to the form
        txt_offering_copy.Text = dt.Rows[0]["OfferingName"].ToString();
        txt_capacity_copy.Text = dt.Rows[0]["Capacity"].ToString();
        cb_private_copy.Checked = Convert.ToBoolean(dt.Rows[0]["IsPrivate"]);
        // The copy starts with the source's room, name, capacity and privacy, which the teacher
        // can change.
        ddl_rooms_copy.SelectedValue = dt.Rows[0]["RoomNumber"].ToString();

        // select request
        ddl_students_copy.SelectedValue = "A";
        // Copy mode "A" preloads every student of the source offering.
        LoadStudentsCopy(ddl_students_copy.SelectedValue);

        update_panel_offering_copy.Update();
    }

    /// <summary>
    /// Fills the copy grid from the source offering's students: all of them for "A", locked ones
    /// only for "L", and none for "N". The columns are the same in every case.
    /// </summary>
    protected void LoadStudentsCopy(string select_type)
    {
        // table names
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");

        // vars
        string offeringID = lbox_offerings.SelectedValue;

        // The grid is emptied first, so an unknown mode shows no rows but still binds the previous
        // table below.
        gv_selected_students_copy.DataSource = new DataTable();
        gv_selected_students_copy.DataBind();

        string sqlPT = "";
        switch (select_type)
        {
            // All enrolments are returned with their lock and sign-up flags and the offering name.
            case "A":
                sqlPT = "SELECT os.StuRefNum "
                    + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                    + ", os.IsLocked "
                    + ", os.IsStudentSignUp "
                    + ", o.OfferingName "
                    + "FROM " + tablenameOfferings + " o "
                    + "JOIN " + tablenameOfferingsStudents + " os "
                    + "  ON o.OfferingID = os.OfferingID "
                    + "JOIN " + tablenameStudents + " s "
                    + "  ON s.StuRefNum = os.StuRefNum "
                    + "WHERE o.OfferingID = " + Convert.ToInt32(offeringID) + " "
                    + "ORDER BY s.LastName, s.FirstName;";
                p_dt_selected_students_copy = DataAccess.RunSqlQuerywithDataTable(sqlPT);
                break;
            // Only rows with IsLocked = 1 are copied in this mode.
            case "L":
                sqlPT = "SELECT os.StuRefNum "
                    + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                    + ", os.IsLocked "
                    + ", os.IsStudentSignUp "
                    + ", o.OfferingName "
                    + "FROM " + tablenameOfferings + " o "
                    + "JOIN " + tablenameOfferingsStudents + " os "
                    + "  ON o.OfferingID = os.OfferingID "
                    + "JOIN " + tablenameStudents + " s "
                    + "  ON s.StuRefNum = os.StuRefNum "
                    + "WHERE o.OfferingID = " + Convert.ToInt32(offeringID) + " "
                    + "  AND os.IsLocked = 1 "
                    + "ORDER BY s.LastName, s.FirstName;";
                p_dt_selected_students_copy = DataAccess.RunSqlQuerywithDataTable(sqlPT);
                break;
            // WHERE 1 = 2 returns the same columns with no rows, so the grid shows empty but keeps
            // its schema.
            case "N":
                sqlPT = "SELECT os.StuRefNum "
                    + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                    + ", os.IsLocked "
                    + ", os.IsStudentSignUp "
                    + ", o.OfferingName "
                    + "FROM " + tablenameOfferings + " o "
                    + "JOIN " + tablenameOfferingsStudents + " os "
                    + "  ON o.OfferingID = os.OfferingID "
                    + "JOIN " + tablenameStudents + " s "
                    + "  ON s.StuRefNum = os.StuRefNum "
                    + "WHERE 1 = 2;";
                p_dt_selected_students_copy = DataAccess.RunSqlQuerywithDataTable(sqlPT);
                break;
        }

        // The grid is bound from the ViewState table, which lb_student_name_copy_Click later
        // trims.
        gv_selected_students_copy.DataSource = p_dt_selected_students_copy;
        gv_selected_students_copy.DataBind();
    }

    /// <summary>
    /// Copies the offering into each flex time selected in the copy list box. For each one it
    /// inserts a new offering with the form values, removes the copied students from other
    /// offerings of that flex time, and inserts them with the lock state from the grid and sign-up
    /// set to false.
    /// </summary>
    protected void btn_save_copy_Click(object sender, EventArgs e)
    {
        # region columns and variables
        // tables names
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

        // vars
        int currentTeacherNumber = Gradebook.GetCurrentTeacherNum();
        string offeringName = txt_offering_copy.Text;
        int capacity = Convert.ToInt32(txt_capacity_copy.Text);
        bool isPrivate = cb_private_copy.Checked;
        // The capacity and room must be numeric, or Convert.ToInt32 throws before anything is
        // written.
        int roomNumber = Convert.ToInt32(ddl_rooms_copy.SelectedValue);
        # endregion

        // run
        for (int i = 0; i < lbox_flex_schedules_copy.Items.Count; i++)
        {
            // Only selected items are copied, so a multi-selection creates one offering per chosen
            // flex time.
            if (lbox_flex_schedules_copy.Items[i].Selected)
            {
                // create an offering for each main attribute
                string sqlPT = "";
                string sqlPT2 = "";
                string sqlPT3 = "";

                // The SQL strings are declared inside the loop, so each flex time starts with
                // fresh ones.
                int flexScheduleID = Convert.ToInt32(lbox_flex_schedules_copy.Items[i].Value);

                sqlPT += "INSERT INTO " + tablenameOfferings + " (FlexScheduleID, TeacherNumber, OfferingName, RoomNumber, IsPrivate, Capacity) VALUES " +
                         "( " + flexScheduleID + ", " + currentTeacherNumber + ", '" + Common_thread_safe.StringCleaner(offeringName) + "', " + roomNumber + ", " + isPrivate + ", " + capacity + ");";
                // Each copy gets its own new identity, which its student rows point to.
                int offeringID = DataAccess.RunInsertTranReturnIdentity(sqlPT);


                // populate
                for (int j = 0; j < gv_selected_students_copy.Rows.Count; j++)
                {
                    // get
                    bool isLocked = ((CheckBox)gv_selected_students_copy.Rows[j].FindControl("cb_locked")).Checked;
                    Int64 stuRefNum = Convert.ToInt64(((Label)gv_selected_students_copy.Rows[j].FindControl("lbl_sturefnum")).Text);
                    // A copied enrolment is never marked as a student sign-up.
                    bool IsStudentSignUp = false;

                    // insert
                    sqlPT2 += "INSERT INTO " + tablenameOfferingsStudents + " (OfferingID, StuRefNum, AttCode, IsLocked, IsStudentSignUp) VALUES " +
                             "(" + offeringID + ", " + stuRefNum + ", 0, " + isLocked + ", " + IsStudentSignUp + ");";

                    // delete
                    sqlPT3 += "DELETE " + tablenameOfferingsStudents + " " +
                              "FROM " + tablenameOfferingsStudents + " JOIN " + tablenameOfferings + " " +
                              "ON " + tablenameOfferings + ".OfferingID = " + tablenameOfferingsStudents + ".OfferingID " +
                              "WHERE " + tablenameOfferings + ".FlexScheduleID = " + flexScheduleID + " " +
                              "  AND " + tablenameOfferingsStudents + ".OfferingID <> " + offeringID + " " +
                              "  AND " + tablenameOfferingsStudents + ".StuRefNum = " + stuRefNum + ";";
                }

                // sub total
                string sqlPT4 = sqlPT3 + sqlPT2;

                // execute
                if (sqlPT4 != "")
                {
                    // Deletes come before inserts in one transaction, so each copied student ends
                    // in only the new offering for that flex time.
                    DataAccess.RunNonQueryTransaction(sqlPT4);
                }
            }
        }
    }

    /// <summary>
    /// Fills the copy list box with flex times from today on, oldest first, leaving out the flex
    /// time currently shown on the page. The first one is preselected.
    /// </summary>
    protected void LoadFlexTimesCopy()
    {
        string tablenameFlexSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");

        string[] yyyymmdd = { (DateTime.Now.Date.Year.ToString()), "/", (DateTime.Now.Date.Month.ToString()), "/", (DateTime.Now.Date.Day.ToString()) };
        // Today is built as year/month/day text without zero padding, and MySQL compares it with
        // DATE(StartDate).
        string today = string.Concat(yyyymmdd);

        // get the selected flexscheduleid of the page so that we do not duplicate flextimes
        int selected_flexscheduleid = Convert.ToInt32(lbox_flex_schedules.SelectedValue);

        // load flex times
        string sqlFlexTimes = "SELECT FlexScheduleID "
                            + ", CONCAT(DATE_FORMAT(StartDate, '%m/%d/%Y'), ' ', DATE_FORMAT(StartDate, '%h:%i %p'), ' - ', DATE_FORMAT(EndDate, '%h:%i %p'), ' ', Title) AS StartDateDescription "
                            + ", DATE_FORMAT(StartDate, '%m/%d/%Y') AS StartDate "
                            + "FROM " + tablenameFlexSchedule + " "
                            + "WHERE DATE(StartDate) >= '" + today + "' AND FlexScheduleID <> " + selected_flexscheduleid + " "
                            + "ORDER BY DATE(StartDate) ASC;";
        // The list includes today's flex times and excludes the one being copied from.
        DataTable dtFlexTimes = DataAccess.RunSqlQuerywithDataTable(sqlFlexTimes);

        lbox_flex_schedules_copy.DataSource = dtFlexTimes;
        lbox_flex_schedules_copy.DataValueField = "FlexScheduleID";
        lbox_flex_schedules_copy.DataTextField = "StartDateDescription";
        lbox_flex_schedules_copy.DataBind();

        if (dtFlexTimes.Rows.Count > 0)
        {
            // Preselecting the first target keeps a save from creating nothing by default.
            lbox_flex_schedules_copy.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Sets each copy grid row's lock checkbox from its hidden text box, treating empty text as
    /// unlocked.
    /// </summary>
    protected void gv_selected_students_copy_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox c = (CheckBox)e.Row.FindControl("cb_locked");
            TextBox t = (TextBox)e.Row.FindControl("txt_locked");

            if (t.Text != "")
            {
                c.Checked = Convert.ToBoolean(t.Text);
            }
            else
            {
                c.Checked = false;
            }
        }
    }

    /// <summary>
    /// Removes one student from the copy set by grid row index and rebinds. Removed students are
    /// not returned to any list.
    /// </summary>
    protected void lb_student_name_copy_Click(object sender, EventArgs e)
    {
        // get
        LinkButton lb = (LinkButton)sender;
        GridViewRow gvr = (GridViewRow)lb.NamingContainer;

        // remove from dt
        p_dt_selected_students_copy.Rows.RemoveAt(gvr.RowIndex);
        p_dt_selected_students_copy.AcceptChanges();

        //refresh dt
        gv_selected_students_copy.DataSource = p_dt_selected_students_copy;
        gv_selected_students_copy.DataBind();
    }

    /// <summary>
    /// Shows the grade filter for G and hides it for A, then reloads the staff offering's students.
    /// </summary>
    protected void ManageSelectStaffOfferings()
    {
        // set controls
        switch (rbl_select_staff_offerings.SelectedValue)
        {
            case "G":
                ph_grades_staff_offerings.Visible = true;
                break;
            case "A":
                ph_grades_staff_offerings.Visible = false;
                break;
        }
        LoadStudentsStaffOfferings();
        update_panel_staff_offerings.Update();
    }

    /// <summary>
    /// A new copy mode reloads the copy grid.
    /// </summary>
    protected void ddl_students_copy_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudentsCopy(ddl_students_copy.SelectedValue);
    }

    /// <summary>
    /// A radio change reapplies the staff filter.
    /// </summary>
    protected void rbl_select_staff_offerings_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelectStaffOfferings();
    }
    
    /// <summary>
    /// A new grade bound reloads the staff candidates.
    /// </summary>
    protected void ddl_grade_staff_offerings_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudentsStaffOfferings();
        update_panel_staff_offerings.Update();
    }


    # endregion

    /// <summary>
    /// Builds the grade part of a student WHERE clause from the grade drop-down values. Values
    /// containing "K" carry a digit after the K that is compared with KindergartenGroup, and the
    /// other values are plain grade numbers. The result starts with "AND" and ends with a space so
    /// it can be appended straight into a query.
    /// </summary>
    protected string GetSQLGradeFilter(string grade_from, string grade_to)
    {
        // set the grades select filter
        string sqlFilterPart = "";
        // From "K2" to "K0" gives "AND (KindergartenGroup = 0 OR KindergartenGroup BETWEEN 2 AND
        // 6) AND Grade = 0 ". From "K1" to "K3" gives "AND KindergartenGroup BETWEEN 1 AND 3 AND
        // Grade = 0 ". The digit is the second character, so it must be a single digit.
        if (grade_from.Contains("K") && grade_to.Contains("K"))
        {
            // k to k
            string sqlGradeFromKLevel = grade_from.Substring(1, 1);
            string sqlGradeToKLevel = grade_to.Substring(1, 1);
            if (sqlGradeFromKLevel != "0" && sqlGradeToKLevel == "0")
            {
                // fromkn to Ktotal
                sqlFilterPart += "AND (KindergartenGroup = 0 OR KindergartenGroup BETWEEN " + Convert.ToInt32(sqlGradeFromKLevel) + " AND 6) AND Grade = 0 ";
            }
            else
            {
                // fromkn to ktn
                sqlFilterPart += "AND KindergartenGroup BETWEEN " + Convert.ToInt32(sqlGradeFromKLevel) + " AND " + Convert.ToInt32(sqlGradeToKLevel) + " AND Grade = 0 ";
            }
        }
        else if (grade_from.Contains("K") && !grade_to.Contains("K"))
        {
            // K to grade
            string sqlGradeFromKLevel = grade_from.Substring(1, 1);
            // From "K2" to "5" covers K groups 2 to 6 and group 0, plus grades 1 to 5. From "K0"
            // to "5" gives "AND ((KindergartenGroup = 0 AND Grade = 0) OR (Grade BETWEEN 1 AND 5))
            // ".
            if (sqlGradeFromKLevel != "0")
            {
                // ktn to grade
                sqlFilterPart += "AND (((KindergartenGroup BETWEEN " + Convert.ToInt32(sqlGradeFromKLevel) + " AND 6 AND Grade = 0) OR (KindergartenGroup = 0 AND Grade = 0)) OR (Grade BETWEEN 1 AND " + Convert.ToInt32(grade_to) + ")) ";
            }
            else
            {
                //  K to grade
                sqlFilterPart += "AND ((KindergartenGroup = " + Convert.ToInt32(sqlGradeFromKLevel) + " AND Grade = 0) OR (Grade BETWEEN 1 AND " + Convert.ToInt32(grade_to) + ")) ";
            }
        }
        else
        {
            // grade to grade
            sqlFilterPart += "AND Grade BETWEEN " + Convert.ToInt32(grade_from) + " AND " + Convert.ToInt32(grade_to) + " ";
        }

        // Any other pair gives a plain range, so "3" to "8" gives "AND Grade BETWEEN 3 AND 8 ". A
        // "to" value containing K with a "from" value without it also ends up here, where
        // Convert.ToInt32 throws.
        return sqlFilterPart;
    }

    /// <summary>
    /// Emails every student of the selected offering who has a valid address, one message per
    /// student, with the subject ending in the student's name. Students with no valid address, or
    /// whose send fails, go into a not-sent table. The rest go into a sent table, and both tables
    /// are shown in the status dialog. A summary is written to the communication log first.
    /// </summary>
    protected void btn_send_email_Click(object sender, EventArgs e)
    {
        // A blank body stops the send with an alert before any data is read.
        if (Common_thread_safe.IsEmailBodyBlank(rad_Text_EmailBody.Content, true, ""))
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "blank_email",
            "alert('Your message is blank. Type your message before you click Send.');", true);
            return;
        }

        // get
        string SentBy = Gradebook.GetSessionObj("TeacherName").ToString();
        string reason = "";

        // The reply-to, Cc and Bcc values come from the form text as typed.
        string ReplyTo = txt_reply_to_address.Text;
        string Cc = txt_cc.Text;
        string Bcc = txt_bcc.Text;
        bool IsHTML = true;

        // get the building information
        string from_address = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
        // The building's send-from address must be valid, or nothing is sent.
        if (Common_thread_safe.IsValidEmailAddress(from_address) == false)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "MissingEmailAddresses", "<script language='javascript'>alert('Missing Send From Email Address.'); </script>", false);
            return;
        }
        
        // A session year N gives the school year text "N-(N+1)", which goes into the log entry.
        string SchoolYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + "-" + (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1);
        string district = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // The building licence number is used as the log's message ID. Padding it to three digits
        // turns "7" into "007" in the log heading.
        string MessageID = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        # region email students

        // get the total records
        DataTable sourceDT = GetStudentsOfferingData().Tables["Students"];

        // set up the change/not_send dataset columns
        DataTable change_dt = sourceDT.Clone();
        // Clone copies only the columns, so the sent and not-sent tables have the same layout as
        // the student table, including its EmailList and Reason slots.
        DataTable not_send_dt = sourceDT.Clone();

        // send the emails
        string subject = "";
        string body = "";
        string EmailList = "";
        string EmailList2 = "";
        // Each student gets a separate message, so recipients do not see one another's addresses.
        for (int i = 0; i < sourceDT.Rows.Count; i++)
        {
            // initialize
            subject = txt_email_subject.Text;
            // Subject and body are reset on every pass so one student's name is not added to the
            // next student's subject.
            body = rad_Text_EmailBody.Content;

            // raw
            string StuRefNum = sourceDT.Rows[i]["StuRefNum"].ToString();
            string StudentID = sourceDT.Rows[i]["StudentID"].ToString();
            string StudentName = sourceDT.Rows[i]["StudentName"].ToString();
            string FirstName = sourceDT.Rows[i]["FirstName"].ToString();
            string LastName = sourceDT.Rows[i]["LastName"].ToString();
            string StudentEmail1 = sourceDT.Rows[i]["StudentEmail1"].ToString();
            string StudentEmail2 = sourceDT.Rows[i]["StudentEmail2"].ToString();

            // dataset
            DataRow change_row = change_dt.NewRow();
            DataRow not_send_row = not_send_dt.NewRow();

            // A student qualifies when either of the two contact addresses is valid.
            if (Common_thread_safe.IsValidEmailAddress(StudentEmail1) || Common_thread_safe.IsValidEmailAddress(StudentEmail2))
            {
                // make the subject look better
                subject += " - " + FirstName + " " + LastName;
                
                // make the email address list
                MailMessage mail = new MailMessage();
                // Each message carries the building address as sender and the typed reply-to
                // address.
                mail.From = new MailAddress(from_address);
                mail.ReplyToList.Add(ReplyTo);
                mail.Subject = subject;
                mail.Body = body;
                mail.IsBodyHtml = IsHTML;
                mail.Priority = MailPriority.Normal;

                // cc
                if (Cc != "")
                {
                    // Cc and Bcc are split on commas, and each part is checked after trimming.
                    foreach (string address in Cc.Split(','))
                    {
                        string raw_email = address.ToString();
                        if (Common_thread_safe.IsValidEmailAddress(raw_email.Trim()))
                        {
                            mail.CC.Add(raw_email);
                        }
                    }
                }
                if (Bcc != "")
                {
                    foreach (string address in Bcc.Split(','))
                    {
                        string raw_email = address.ToString();
                        if (Common_thread_safe.IsValidEmailAddress(raw_email.Trim()))
                        {
                            mail.Bcc.Add(raw_email);
                        }
                    }
                }

                // Valid addresses become recipients, and invalid non-empty ones go into EmailList2
                // for the log.
                if (Common_thread_safe.IsValidEmailAddress(StudentEmail1))
                {
                    mail.To.Add(StudentEmail1);
                    // dump all of the valid email address in one variables for reporting purposes only
                    EmailList += StudentEmail1 + ";";
                }
                else
                {
                    if (StudentEmail1 != "")
                    {
                        // dump all of the invalid email address in one variables for reporting purposes only
                        EmailList2 += StudentEmail1 + ";";
                    }
                }

                if (Common_thread_safe.IsValidEmailAddress(StudentEmail2))
                {
                    mail.To.Add(StudentEmail2);
                    // dump all of the valid email address in one variables for reporting purposes only
                    EmailList += StudentEmail2 + ";";
                }
                else
                {
                    if (StudentEmail2 != "")
                    {
                        // dump all of the invalid email address in one variables for reporting purposes only
                        EmailList2 += StudentEmail2 + ";";
                    }
                }

                // The trailing semicolon is trimmed after each student's addresses are appended.
                if (EmailList.Length > 0)
                {
                    // remove the last semicolon
                    EmailList = EmailList.Remove((EmailList.Length - 1), 1);
                }
                
                if (EmailList2.Length > 0)
                {
                    // remove the last semicolon
                    EmailList2 = EmailList2.Remove((EmailList2.Length - 1), 1);
                }

                // is the student checked and able to be emailed
                if (Common.SendEmail(mail, ref reason) == true)
                {
                    // buildout the row
                    change_row["StuRefNum"] = StuRefNum;
                    // Common.SendEmail returns true on success and fills reason through the ref
                    // parameter, which is then stored in the sent or not-sent row.
                    change_row["StudentID"] = StudentID;
                    change_row["StudentName"] = StudentName;
                    change_row["EmailList"] = EmailList;
                    change_row["Reason"] = reason;

                    // add it to the change dataset
                    change_dt.Rows.Add(change_row);
                }
                else
                {
                    // buildout the row
                    not_send_row["StuRefNum"] = StuRefNum;
                    // A failed send records the invalid-address list and the reason returned by
                    // the send call.
                    not_send_row["StudentID"] = StudentID;
                    not_send_row["StudentName"] = StudentName;
                    not_send_row["EmailList"] = EmailList2;
                    not_send_row["Reason"] = reason;

                    // add it to the not_send dataset
                    not_send_dt.Rows.Add(not_send_row);
                }
            }
            else
            {
                // buildout the row
                not_send_row["StuRefNum"] = StuRefNum;
                // Students without any valid address are recorded without an attempt to send.
                not_send_row["StudentID"] = StudentID;
                not_send_row["StudentName"] = StudentName;
                not_send_row["EmailList"] = EmailList2;

                // An empty invalid list means the student had no address at all, which the two
                // reasons tell apart.
                if (EmailList2 == "")
                {
                    not_send_row["Reason"] = "(No Student email address)";
                }
                else
                {
                    not_send_row["Reason"] = "(Invalid Student email address)";
                }

                // add it to the not_send dataset
                not_send_dt.Rows.Add(not_send_row);
            }

        }
        # endregion
        # region taskmanagementlog

        // build out the log content
        string log_content = "<table>"
            + "<tr><td><b>" + SchoolYear + " " + district + "(" + MessageID.PadLeft(3, '0') + ")" + " Flex Schedules Notification sent by teacher: </b>" + SentBy + ". " + "</td></tr>"
            + "<tr><td><b>From:  </b>" + from_address + "</td></tr>"
            + "<tr><td><b>Reply To Address:  </b>" + ReplyTo + "</td></tr>"
            + "<tr><td><b>Cc: </b>" + txt_cc.Text + "</td></tr>"
            + "<tr><td><b>Bcc: </b>" + txt_bcc.Text + "</td></tr>"
            + "<tr><td><b>Subject:  </b>" + subject + "</td></tr>"
            + "<tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + EmailList2
            + "<tr><td><b>Listed names were emailed:  </b></td></tr>" + EmailList
            + "</table>";

        //record the content
        SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)1, MessageID, SchoolYear, log_content, (short)32, SentBy);
        # endregion
        # region display email statusses

        // Both tables are bound to the status repeaters, and their panel is refreshed before the
        // client scripts run.
        rpt_not_sent.DataSource = not_send_dt;
        rpt_not_sent.DataBind();
        rpt_sent.DataSource = change_dt;
        rpt_sent.DataBind();
        update_panel_email_status.Update();

        // The client functions CloseSendEmail and ShowEmailStatus close the compose dialog and
        // open the status dialog.
        ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "CloseSendEmail", "<script language='javascript'>CloseSendEmail();</script>", false);

        // show status in another box
        ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "ShowEmailStatus", "<script language='javascript'>ShowEmailStatus();</script>", false);
        # endregion
    }

    /// <summary>
    /// Reopens the status dialog from the last send, which is still bound in its update panel.
    /// </summary>
    protected void btn_print_send_email_Click(object sender, EventArgs e)
    {
        // show the email status box
        ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "ShowEmailStatus", "<script language='javascript'>ShowEmailStatus();</script>", false);
    }

    /// <summary>
    /// Prefills the email form with the flex time and offering labels as the subject, and the same
    /// two labels as the opening lines of the HTML body.
    /// </summary>
    protected void btn_email_Click(object sender, EventArgs e)
    {
        string name1 = lbox_flex_schedules.SelectedItem.Text;
        string name2 = lbox_offerings.SelectedItem.Text;

        string name3 = name1 + " - " + name2;

        // email subject
        txt_email_subject.Text = name3;

        // The body uses <br> tags because the message is sent as HTML.
        string body1 = name1 + " <br><br>" + name2 + "<br><br>";
        rad_Text_EmailBody.Content = body1;

        update_panel_send_email.Update();
    }

    /// <summary>
    /// Exports the selected offering's students as CSV, with flex time, room, capacity, lock,
    /// sign-up and attendance columns. When the offering ID is 0 or less, it exports building
    /// members who are in no offering of the flex time instead. The table and export settings are
    /// placed in the session for Common.ExportFile_To_Text.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // table names
        string tablenameFlexSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        string tablenameOfferings = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tablenameOfferingsStudents = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tablenameRooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tablenameAmPmCodes = "static_attendanceampmcodes";
        string tablenameTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // vars

        int flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);

        string flexScheduleName = lbox_flex_schedules.SelectedItem.Text;
        // The data label is refreshed with the flex-time text on the same request.
        lbl_flex_time_data.Text = flexScheduleName;

        int offeringID = Convert.ToInt32(lbox_offerings.SelectedValue);

        // vars
        DataTable dt = new DataTable();

        // Both list boxes need a selection, or Convert.ToInt32 throws. The inner join to the
        // attendance code table means an enrolment whose AttCode has no match is left out of the
        // export.
        if (offeringID > 0)
        {
            // offerings

            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT DISTINCT " +
                "   f.StartDate " + // just to remove records that are older than today that shown with the students record anyway
                "   , CONCAT(DATE_FORMAT(f.StartDate, '%c/%e/%Y %h:%i %p'), ' - ', DATE_FORMAT(f.EndDate, '%h:%i %p')) AS FlexTime " +
                "   , o.OfferingName " +
                "   , t.Teacher " +
                "   , IFNULL(r.Room, r.RoomNumber) AS Room " +
                "   , o.Capacity " +
                "   , 0 AS Enrolled " +
                "   , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                "   , a.AmPmDescription " +
                "   , (CASE WHEN os.IsLocked = 1 THEN 'Yes' ELSE 'No' END) AS Locked " +
                "   , (CASE WHEN os.IsStudentSignUp = 1 THEN 'Yes' ELSE 'No' END) AS StudentSignUp " +
                "   , (CASE WHEN os.IsStudentSignUp = 0 AND os.IsLocked = 0 THEN 'Yes' ELSE 'No' END) AS TeacherSelected " +
                "FROM " + tablenameFlexSchedule + " f JOIN " + tablenameOfferings + " o " +
                "   ON f.FlexScheduleID = o.FlexScheduleID " +
                "      JOIN " + tablenameOfferingsStudents + " os " +
                "         ON o.OfferingID = os.OfferingID " +
                "            JOIN " + tablenameStudents + " s " +
                "               ON os.StuRefNum = s.StuRefNum " +
                "                  JOIN " + tablenameAmPmCodes + " a " +
                "                     ON a.AmPmCode = os.AttCode " +
                "                        JOIN " + tablenameTeachers + " t " +
                "                           ON t.TeacherNumber = o.TeacherNumber " +
                "                              JOIN " + tablenameRooms + " r " +
                "                                ON r.RoomNumber = o.RoomNumber " +
                "WHERE f.FlexScheduleID = " + flexScheduleID + " " +
                "   AND o.OfferingID = " + offeringID + " " +
                "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

            // Enrolled is the export's row count, so 18 exported students put 18 in every row.
            int cap = dt.Rows.Count;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["Enrolled"] = cap;

                // remove the attendance if future events
                if (Convert.ToDateTime(dt.Rows[i]["StartDate"]) > DateTime.Now)
                {
                    // For a flex time that starts after now, the attendance description is
                    // blanked.
                    dt.Rows[i]["AmPmDescription"] = "";
                }
            }
            // StartDate was only needed for the future check above, so it is dropped from the CSV.
            dt.Columns.Remove("StartDate");
        }
        else
        {
            // students

            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT DISTINCT " +
                "     CONCAT(LastName, ', ', FirstName) AS StudentName " +
                "   , Grade " +
                "FROM " + SqlTableDefinitions.GetAYearTablename("Students") + " " +
                "WHERE StuRefNum NOT IN (" +
                "                        SELECT os.StuRefNum " +
                "                        FROM " + tablenameOfferings + " o JOIN " + tablenameOfferingsStudents + " os " +
                "                        ON o.OfferingID = os.OfferingID " +
                "                        WHERE o.FlexScheduleID = " + flexScheduleID + ") " +
                "AND Grade <> 98 " +
                "AND IsMember = 1 " +
                "AND DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " " +
                "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");

        }

        // setup the default values
        Session["ExportFileHeaderRowCount"] = "0";
        // The export settings go into the session: no header rows, this table, the file name and a
        // comma delimiter. Common.ExportFile_To_Text reads them next.
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileName"] = "FlexSchedules.csv";
        Session["ExportFileDelimiter"] = ",";

        // get the export file ready
        Common.ExportFile_To_Text();
    }
}
