/*
 * Runs a page that lets a user manage flex-time schedules. The user picks a flex time and lists
 * its offerings, can add, edit, delete and copy offerings, can assign and lock students, and can
 * export a roster or email the students. Page_Load fills the flex-time list and then calls
 * LoadOfferings and LoadFlexDataList; most handlers call these again after changing data so the
 * lists and the roster repeater stay in step. While an offering is being edited, the chosen
 * students live in the ViewState table p_dt_selected_students. LoadStudents builds the available
 * list from it, the select and deselect handlers move rows between it and the list box, and
 * btn_save_Click writes the grid back to the database. SQL is built as text with year- and
 * building-specific table names from ct_db.SqlTableDefinitions and run through
 * TelmeLio.DataAccess, with multi-statement writes sent as one batch to RunNonQueryTransaction.
 */
using AjaxControlToolkit;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.OleDb;
using System.Transactions;
using Telerik.Web.UI;

public partial class flex_schedules_main : System.Web.UI.Page
{
    #region Public Properties

    /// <summary>
    /// Holds the students chosen for the offering being added or edited, kept in ViewState so it
    /// survives the postbacks between the select, deselect and save handlers. Its columns are
    /// IsLocked, IsStudentSignUp, StuRefNum and StudentName. Rows are added by
    /// lbox_students_SelectedIndexChanged and cb_select_all_available_CheckedChanged and removed by
    /// lb_student_name_Click and the deselect-all handler, and gv_selected_students is rebound from
    /// it after each change.
    /// </summary>
    public DataTable p_dt_selected_students
    {
        get
        {
            // The ViewState indexer returns null for a missing key, so this is null until
            // Page_Load stores the empty table on the first request in a building.
            return (DataTable)ViewState["dt_selected_students"];
        }
        set
        {
            ViewState["dt_selected_students"] = value;
        }
    }

    #endregion Public Properties

    #region Protected Members

    /// <summary>
    /// On the first request only, decides whether the page is usable, loads flex times, offerings
    /// and the data panel, creates the empty selection table and wires the client-side select-all
    /// scripts; postbacks rely on ViewState for all of this.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //Registers the export button for full postbacks
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        // Everything below runs once; on later postbacks the controls keep their contents through
        // ViewState.
        if (!IsPostBack)
        {
            // Ensure User is logged into a building.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // User NOT logged into a building.
                ph_access.Visible = false;                                      // Set Access PlaceHolder.
                // When LoggedIntoDistrict returns true the user is at district level, so only the
                // no-access message is shown and nothing is loaded.
                ph_no_access.Visible = true;
                lbl_no_access.Text = "Log into a building to access the Flex Schedules.";
                return;
            }

            // User logged into a building.
            ph_access.Visible = true;                                           // Set Access PlaceHolder.
            ph_no_access.Visible = false;

            // Must run before the count check below, since the flex-time list is empty until it is
            // bound here.
            LoadFlexTimes();

            // With no flex times there is nothing to select, and LoadOfferings and
            // LoadFlexDataList would read SelectedValue from an empty list, so both panels are
            // disabled and loading stops.
            if (lbox_flex_schedules.Items.Count == 0)
            {
                lbl_no_flex_times_defined.Visible = true;
                pnl_main.Enabled = false;
                pnl_data.Enabled = false;
                return;
            }
            else
            {
                lbl_no_flex_times_defined.Visible = false;
                pnl_main.Enabled = true;
                pnl_data.Enabled = true;
            }

            // LoadOfferings reads the flex time chosen by LoadFlexTimes, and LoadFlexDataList
            // reads the offering LoadOfferings selects, so these calls must stay in this order.
            LoadOfferings();
            LoadFlexDataList();

            // Create empty selected students datatable.
            string tableName = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
            // OfferingID = -1 matches no rows, so the query only supplies the column layout of the
            // selection table; the blank StudentName column is filled as students are picked.
            string str_select = "SELECT IsLocked , IsStudentSignUp , StuRefNum , '' AS StudentName "
                              + "FROM " + tableName
                              + " WHERE OfferingID = -1;";
            p_dt_selected_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_select);

            // Select all checkbox on the Copy Offerings Panel.
            string checkboxID = cb_select_all_offerings.ClientID.ToString();
            string gridViewID = gv_offerings_copy.ClientID.ToString();

            // Clicking the select-all box checks every row of the copy grid, and clicking the grid
            // hands both IDs to a script that clears the select-all box.
            cb_select_all_offerings.Attributes.Add("onclick", "SelectAllGridview('" + checkboxID + "' , '" + gridViewID + "');");
            gv_offerings_copy.Attributes.Add("onclick", "return DeselectCheckBoxGridViewChange('" + gridViewID + "' , '" + checkboxID + "');");

            cb_select_all_offerings.Checked = false;

            // Select all checkbox on the Copy Offerings Panel.
            string checkboxID2 = cb_select_all_flex_times.ClientID.ToString();
            string listboxID = lbox_flex_times_copy.ClientID.ToString();

            // The same pairing for the copy panel's target list: the box selects all flex times,
            // and changing the list selection clears the box.
            cb_select_all_flex_times.Attributes.Add("onclick", "SelectAllListBox('" + checkboxID2 + "' , '" + listboxID + "');");
            lbox_flex_times_copy.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + listboxID + "' , '" + checkboxID2 + "');");

            cb_select_all_flex_times.Checked = false;
            // Starts the copy panel with no target flex time chosen.
            lbox_flex_times_copy.SelectedIndex = -1;
        }
    }

    #region DataLoad

    /// <summary>
    /// Fills the right-hand data panel for the selected flex time and offering. It shows the flex
    /// time text and its period, then binds either the offering roster through nested repeaters or
    /// the list of students in no offering, and it shows the edit links only for a real offering.
    /// </summary>
    protected void LoadFlexDataList()
    {
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");

        // Needs a selected flex time; the callers reach here only after the flex-time list has
        // items.
        int intFlexTimeID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);
        string strFlexTime = lbox_flex_schedules.SelectedItem.Text;
        lbl_flex_time_data.Text = strFlexTime;

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Period "
                                                                    + "FROM " + tableName_01
                                                                    + " WHERE FlexScheduleID = " + intFlexTimeID + ";");
        // Reads the first returned row. An empty period becomes the text "Not Assigned", which
        // rpt_students_ItemDataBound tests to decide whether the attendance column is shown.
        string strPeriod = dt.Rows[0]["Period"].ToString();
        if (strPeriod == "")
        {
            strPeriod = "Not Assigned";
        }
        lbl_period_data.Text = strPeriod;

        // The list is empty only before LoadOfferings has run, since LoadOfferings always appends
        // the value-0 entry.
        if (lbox_offerings.Items.Count > 0)
        {
            int intOfferingID = Convert.ToInt32(lbox_offerings.SelectedValue);
            // IDs above zero are real offerings. The value 0 is the "Students Not In An Offering"
            // entry, and it switches the panel to the unassigned-students list and hides the
            // update, delete and copy links.
            if (intOfferingID > 0)
            {
                DataSet ds = GetStudentsOfferingData();

                // The Offerings table is the parent. rpt_offerings_ItemDataBound binds each item's
                // child repeater through the "OfferingID" relation built in
                // GetStudentsOfferingData.
                rpt_offerings.DataSource = ds.Tables["Offerings"].DefaultView;
                rpt_offerings.DataBind();

                rpt_offerings.Visible = true;
                rpt_students_no_offerings.Visible = false;

                lb_update_offering.Visible = true;
                lb_delete_offering.Visible = true;
                lb_copy_offerings.Visible = true;
            }
            else
            {
                rpt_students_no_offerings.DataSource = GetStudentsNoOfferingsData();
                rpt_students_no_offerings.DataBind();

                rpt_offerings.Visible = false;
                rpt_students_no_offerings.Visible = true;

                lb_update_offering.Visible = false;
                lb_delete_offering.Visible = false;
                lb_copy_offerings.Visible = false;
            }
        }

        // The data panel is refreshed explicitly so an asynchronous postback sends its new
        // contents.
        update_panel_data.Update();
    }

    /// <summary>
    /// Returns the building's member students, excluding grade 98, who sit in no offering of the
    /// selected flex time, with their contact email addresses. Its columns match those
    /// btn_send_email_Click reads from the offering roster, so either table can feed the email
    /// loop.
    /// </summary>
    protected DataTable GetStudentsNoOfferingsData()
    {
        // Get table names.
        string tableName_00 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tableName_02 = ct_db.SqlTableDefinitions.GetAYearTablename("Students");
        string tableName_03 = "StuContactRefOther";
        int intFlexTimeID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);

        // EmailList and Reason are placeholder columns, and SPACE(40) makes Reason a text column.
        // Both exist so the tables cloned from this one in btn_send_email_Click can record the
        // delivery result for each student.
        string str_select = "SELECT DISTINCT CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.LastName , s.FirstName , s.MiddleName , s.Grade , s.StudentID , s.StuRefNum "
                            + ", scro.EmailAddress AS StudentEmail1 , scro.EmailAddress2 AS StudentEmail2 , scro.EmailAddress2 AS EmailList , SPACE(40) AS Reason "
                            + "FROM " + tableName_02 + " s "
                            + "JOIN " + tableName_03 + " scro ON s.StuRefNum = scro.StuRefNum "
                            + "WHERE s.StuRefNum NOT IN (SELECT os.StuRefNum "
                                                      + "FROM " + tableName_00 + " o "
                                                      + "JOIN " + tableName_01 + " os ON o.OfferingID = os.OfferingID "
                                                      + "WHERE o.FlexScheduleID = " + intFlexTimeID + ") "
                            + "AND s.Grade <> 98 "
                            + "AND s.IsMember = 1 "
                            + "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " "
                            + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_select);
    }

    /// <summary>
    /// Builds a DataSet for one offering of the selected flex time. The Offerings table holds room,
    /// teacher, capacity and an enrolled count; the Students table holds the roster; an
    /// "OfferingID" relation links them for the nested repeaters. It also enables or disables the
    /// data panel depending on whether the flex time has started.
    /// </summary>
    protected DataSet GetStudentsOfferingData()
    {
        // Retrieve Flex Schedule Offering Data.

        // Get table names.
        string tableName_00 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tableName_02 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tableName_03 = ct_db.SqlTableDefinitions.GetAYearTablename("Students");
        string tableName_04 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tableName_05 = ct_db.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tableName_06 = "static_attendanceampmcodes";
        string tableName_07 = "StuContactRefOther";

        int intFlexTimeID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);
        int intOfferingValue = Convert.ToInt32(lbox_offerings.SelectedValue);

        // Enrolled and EnrolledPerCapacity are placeholders filled by the loop below. IFNULL shows
        // the room number when the room has no name.
        string str_sql_query = "SELECT DISTINCT f.FlexScheduleID , f.StartDate , o.OfferingID , o.OfferingName , IFNULL(r.Room, r.RoomNumber) AS Room , o.Capacity , 0 AS Enrolled , '00/00' As EnrolledPerCapacity "
                        + ", o.TeacherNumber , t.Teacher , t.Email AS TeacherEmail "
                        + "FROM " + tableName_00 + " f "
                        + "JOIN " + tableName_01 + " o ON f.FlexScheduleID = o.FlexScheduleID "
                        + "JOIN " + tableName_05 + " t ON t.TeacherNumber = o.TeacherNumber "
                        + "JOIN " + tableName_04 + " r ON r.RoomNumber = o.RoomNumber "
                        + "WHERE f.FlexScheduleID = " + intFlexTimeID + " "
                        + "AND o.OfferingID = " + intOfferingValue + " ;";

        DataTable dtOffering = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql_query);
        // Expects the offering query to return a row; its start date decides below whether
        // attendance is shown.
        DateTime startDate = Convert.ToDateTime(dtOffering.Rows[0]["StartDate"]);

        str_sql_query = "SELECT DISTINCT o.FlexScheduleID , o.OfferingID , os.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.LastName , s.FirstName , s.MiddleName , s.Grade , os.AttCode ";

        // Before the flex time starts, the attendance description is blank and the panel stays
        // editable. Once it has started, the description from static_attendanceampmcodes is shown
        // and the panel is disabled.
        if (startDate > DateTime.Now)
        {
            str_sql_query += " , '' AS AmPmDescription ";
            pnl_data.Enabled = true;
        }
        else
        {
            str_sql_query += " , a.AmPmDescription ";
            pnl_data.Enabled = false;
        }

        // TeacherSelected is Yes only for rows that are neither a student sign-up nor locked. The
        // inner join to static_attendanceampmcodes keeps only students whose AttCode has a match
        // there; btn_save_Click writes AttCode 0 for every student it saves.
        str_sql_query += " , os.IsLocked , os.IsStudentSignUp , (CASE WHEN os.IsStudentSignUp = 1 THEN 'Yes' ELSE 'No' END) AS IsStudentSignUpDisplay "
                                                               + ", (CASE WHEN os.IsStudentSignUp = 0 AND os.IsLocked = 0 THEN 'Yes' ELSE 'No' END) AS TeacherSelected "
                        + ", s.StudentID , scro.EmailAddress AS StudentEmail1 , scro.EmailAddress2 AS StudentEmail2 , scro.EmailAddress2 AS EmailList "
                        + ", SPACE(40) AS Reason "
                        + "FROM " + tableName_01 + " o "
                        + "JOIN " + tableName_02 + " os ON o.OfferingID = os.OfferingID "
                        + "JOIN " + tableName_03 + " s ON os.StuRefNum = s.StuRefNum "
                        + "JOIN " + tableName_07 + " scro ON s.StuRefNum = scro.StuRefNum "
                        + "JOIN " + tableName_06 + " a ON a.AmPmCode = os.AttCode "
                        + "WHERE o.FlexScheduleID = " + intFlexTimeID + " "
                        + "AND o.OfferingID = " + intOfferingValue + " "
                        + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        DataTable dtStudent = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql_query);

        // Counts the roster rows for the offering and writes the count into the placeholders. With
        // 18 students and capacity 25, Enrolled becomes 18 and EnrolledPerCapacity becomes
        // "18/25".
        for (int i = 0; i < dtOffering.Rows.Count; i++)
        {
            int intCapacity = Convert.ToInt32(dtOffering.Rows[i]["Capacity"]);
            DataRow[] result = dtStudent.Select("OfferingID = " + intOfferingValue);

            dtOffering.Rows[i]["Enrolled"] = result.Length;
            dtOffering.Rows[i]["EnrolledPerCapacity"] = result.Length.ToString() + '/' + intCapacity.ToString();
        }

        DataSet ds = new DataSet();
        ds.Tables.Add(dtOffering);
        ds.Tables.Add(dtStudent);
        // LoadFlexDataList and btn_send_email_Click look up the tables by these names.
        ds.Tables[0].TableName = "Offerings";
        ds.Tables[1].TableName = "Students";

        // Add a relationship.
        if (dtOffering.Rows.Count > 0)
        {
            // The relation is named "OfferingID" because rpt_offerings_ItemDataBound calls
            // CreateChildView with that name. It is added only when a parent row exists, and
            // passing false creates no constraints between the tables.
            DataRelation relation = new DataRelation("OfferingID", ds.Tables[0].Columns["OfferingID"], ds.Tables[1].Columns["OfferingID"], false);
            ds.Relations.Add(relation);
        }

        return ds;
    }

    /// <summary>
    /// Binds every flex time into lbox_flex_schedules, latest start first, and selects the one
    /// nearest to today. It then shows or hides the offering links depending on whether any flex
    /// time exists.
    /// </summary>
    protected void LoadFlexTimes()
    {
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");

        // Builds today's date as month/day/year text and parses it back, giving today at midnight
        // to compare with the date-only StartDate column.
        DateTime currentDate = Convert.ToDateTime(DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString());

        // StartDateDescription is the display text: date, start and end time, then title. The
        // separate StartDate column holds only the date, for the comparison loop.
        string str_sql_command = "SELECT FlexScheduleID , CONCAT(DATE_FORMAT(StartDate, '%m/%d/%Y'), ' ', DATE_FORMAT(StartDate, '%h:%i %p'), ' - ', DATE_FORMAT(EndDate, '%h:%i %p'), ' ', Title) AS StartDateDescription "
                                    + ", DATE_FORMAT(StartDate, '%m/%d/%Y') AS StartDate"
                                    + " FROM " + tableName_01
                                    + " ORDER BY DATE(StartDate) DESC;";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql_command);

        lbox_flex_schedules.DataSource = dt;
        lbox_flex_schedules.DataValueField = "FlexScheduleID";
        lbox_flex_schedules.DataTextField = "StartDateDescription";
        lbox_flex_schedules.DataBind();

        // Holds a FlexScheduleID, not a list index; 0 means nothing matched.
        int intFlextTimeIndex = 0;

        // Rows run from latest to earliest. A row dated today wins. Otherwise the first row
        // earlier than today stops the scan, and the row before it, the nearest upcoming flex
        // time, is picked. With rows three days ahead, one day ahead and two days ago, the scan
        // stops at the third row and picks the one a day ahead; if even the first row is past,
        // that first row is picked.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int intFlexScheduleID = Convert.ToInt32(dt.Rows[i]["FlexScheduleID"]);
            DateTime tableDate = Convert.ToDateTime(dt.Rows[i]["StartDate"]);

            if (currentDate == tableDate)
            {
                intFlextTimeIndex = intFlexScheduleID;
                break;
            }
            else if (currentDate > tableDate)
            {
                if (i == 0)
                {
                    intFlextTimeIndex = Convert.ToInt32(dt.Rows[i]["FlexScheduleID"]);
                    break;
                }
                else
                {
                    intFlextTimeIndex = Convert.ToInt32(dt.Rows[i - 1]["FlexScheduleID"]);
                    break;
                }
            }
        }

        // Load data into the page.
        if (dt.Rows.Count > 0)
        {
            // When every flex time lies in the future, nothing matched and the first row, the
            // latest date, is selected.
            if (intFlextTimeIndex == 0)
            {
                lbox_flex_schedules.SelectedIndex = 0;
            }
            else
            {
                lbox_flex_schedules.SelectedValue = intFlextTimeIndex.ToString();
            }

            lb_add_offering.Visible = true;
            lb_update_offering.Visible = true;
            lb_delete_offering.Visible = true;
            lb_copy_offerings.Visible = true;
        }
        else
        {
            lb_add_offering.Visible = false;
            lb_update_offering.Visible = false;
            lb_delete_offering.Visible = false;
            lb_copy_offerings.Visible = false;
        }

        // Refreshes the main update panel so the rebound list reaches the browser on partial
        // postbacks.
        update_panel_main.Update();
    }

    /// <summary>
    /// Rebinds lbox_offerings for the selected flex time, sorted by teacher and offering name, and
    /// adds the "Students Not In An Offering" entry with value 0. It also loads the student access
    /// window into the date and time pickers and selects the first entry.
    /// </summary>
    protected void LoadOfferings()
    {
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        string tableName_02 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tableName_03 = ct_db.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Clear offerings listbox.
        lbox_offerings.Items.Clear();

        // Get Flex Schedule Offerings.
        string flexScheduleID = lbox_flex_schedules.SelectedValue;
        DataTable dt = new DataTable();

        ph_student_access.Visible = false;
        // SelectedValue is empty when no flex time is selected; the list then ends up holding only
        // the value-0 entry.
        if (flexScheduleID != "")
        {
            // IFNULL substitutes the current time for missing access dates, so the pickers always
            // receive a value.
            DataTable dtStudentAccess = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsStudentAccess , Period , IFNULL(StudentAccessStartDate, NOW()) AS StudentAccessStartDate , IFNULL(StudentAccessEndDate, NOW()) AS StudentAccessEndDate " +
                                                                                    "FROM " + tableName_01 + " " +
                                                                                    "WHERE FlexScheduleID = " + Convert.ToInt32(flexScheduleID) + ";");
            // The date pickers get the date part and the time pickers the time of day.
            DateTime accessDateStart = Convert.ToDateTime(dtStudentAccess.Rows[0]["StudentAccessStartDate"]);
            DateTime accessDateEnd = Convert.ToDateTime(dtStudentAccess.Rows[0]["StudentAccessEndDate"]);

            rad_AccessDateStart.SelectedDate = accessDateStart.Date;
            rad_AccessTimeStart.SelectedTime = accessDateStart.TimeOfDay;
            rad_AccessDateEnd.SelectedDate = accessDateEnd.Date;
            rad_AccessTimeEnd.SelectedTime = accessDateEnd.TimeOfDay;

            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT o.OfferingID , o.FlexScheduleID , o.OfferingName , t.Teacher , CONCAT(t.Teacher, ' - ', o.OfferingName) AS FullOfferingName "
                                       + "FROM " + tableName_02 + " o "
                                       + "JOIN " + tableName_03 + " t ON o.TeacherNumber = t.TeacherNumber "
                                       + "WHERE o.FlexScheduleID = " + Convert.ToInt32(flexScheduleID) + " ORDER BY t.Teacher, o.OfferingName;");
        }

        // The student access controls are shown only when the flex time has at least one offering.
        if(dt.Rows.Count > 0)
        {
            ph_student_access.Visible = true;
        }
        else
        {
            ph_student_access.Visible = false;
        }

        // Populate offerings listbox.
        lbox_offerings.DataSource = dt;
        lbox_offerings.DataValueField = "OfferingID";
        lbox_offerings.DataTextField = "FullOfferingName";
        lbox_offerings.DataBind();

        // Add Students Not In An Offering value to the listbox.
        lbox_offerings.Items.Add(new ListItem("Students Not In An Offering", "0"));

        // Disable update, delete, copy and export features.
        lb_update_offering.Visible = false;
        lb_delete_offering.Visible = false;
        lb_copy_offerings.Visible = false;
        btn_print.Enabled = false;
        btn_export.Enabled = false;

        // The value-0 entry was just added, so the list is never empty here. The first entry is
        // selected and the links and buttons are turned back on.
        if (lbox_offerings.Items.Count > 0)
        {
            lbox_offerings.SelectedIndex = 0;

            // Enable update, delete, copy and export features.
            lb_update_offering.Visible = true;
            lb_delete_offering.Visible = true;
            lb_copy_offerings.Visible = true;
            btn_print.Enabled = true;
            btn_export.Enabled = true;
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Binds teachers linked to the current building who have a non-empty name into ddl_teachers,
    /// sorted by SortOrder and then name, with a "-" entry of value 0 at the top.
    /// </summary>
    protected void LoadTeachers()
    {
        string tableName_01 = ct_db.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tableName_02 = ct_db.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , t.Teacher , t.SortOrder , tb.BuildingNumber , t.FirstName , t.LastName " +
                                                                   "FROM " + tableName_01 + " t " +
                                                                   "JOIN " + tableName_02 + " tb ON t.TeacherNumber = tb.TeacherNumber " +
                                                                   "WHERE tb.BuildingNumber = " + buildingNumber +
                                                                   " AND t.Teacher <> '' AND t.Teacher IS NOT NULL " +
                                                                   "ORDER BY t.SortOrder, t.LastName, t.FirstName, t.TeacherNumber;");

        ddl_teachers.DataTextField = "Teacher";
        ddl_teachers.DataValueField = "TeacherNumber";
        ddl_teachers.DataSource = dt;
        ddl_teachers.DataBind();
        // Inserted after DataBind so the placeholder stays first instead of being replaced by the
        // bound rows.
        ddl_teachers.Items.Insert(0, new ListItem("-", "0"));

        if (dt.Rows.Count > 0)
        {
            // Index 0 is the "-" placeholder, so no teacher is preselected.
            ddl_teachers.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Builds the available-students list for the offering form. It picks students by homeroom
    /// teacher ("A") or grade range ("G"), tags students already placed in another offering of this
    /// flex time, drops students already in p_dt_selected_students, and rebinds both the list and
    /// the selected grid.
    /// </summary>
    protected void LoadStudents()
    {
        string tableName_01 = TelmeLio.ct_db.SqlTableDefinitions.GetAYearTablename("Students");
        string tableName_02 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tableName_03 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tableName_04 = ct_db.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // hdn_insert holds 1 when adding an offering and 0 when editing; converting to an integer
        // and then to bool turns it into true or false.
        bool insert = Convert.ToBoolean(Convert.ToInt32(hdn_insert.Value));

        int flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);
        int currentOfferingID = 0;
        int currentTeacherID = 0;

        // Adding uses the teacher chosen in ddl_teachers with current offering 0. Editing uses the
        // teacher in lbl_teacher_number and the offering's ID, so the offering's own students are
        // not tagged as placed elsewhere.
        if (insert)
        {
            currentTeacherID = Convert.ToInt32(ddl_teachers.SelectedValue);
        }
        else
        {
            currentTeacherID = Convert.ToInt32(lbl_teacher_number.Text);
            currentOfferingID = Convert.ToInt32(lbox_offerings.SelectedValue);
        }

        string str_sql_select = "";
        string strSelect = rbl_select.SelectedValue;
        switch (strSelect)
        {
            // Students whose first or second homeroom is the current teacher.
            case "A":
                str_sql_select = "SELECT DISTINCT StuRefNum , CONCAT(LastName, ', ', FirstName) AS StudentName , LastName , FirstName , MiddleName "
                                + "FROM " + tableName_01 + " "
                                + "WHERE DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " "
                                + "AND Grade <> 98 AND IsMember = 1 AND (Homeroom = " + currentTeacherID + " OR Homeroom2 = " + currentTeacherID + ") "
                                + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
                break;

            // Grade values are either numbers or a K followed by one digit, a kindergarten group
            // that Substring(1,1) reads; kindergarten students have Grade 0.
            case "G":
                string strGradeFrom = ddl_grade_from.SelectedValue;
                string strGradeTo = ddl_grade_to.SelectedValue;
                string where_additional = "";
                if (strGradeFrom.Contains("K") && strGradeTo.Contains("K"))
                {
                    int kindergroupFrom = Convert.ToInt32(strGradeFrom.Substring(1, 1));
                    int kindergroupTo = Convert.ToInt32(strGradeTo.Substring(1, 1));
                    // An end of K0 with a non-zero start means group 0 plus the groups from the
                    // start through 6. K2 to K0 gives group 0 or groups 2 through 6, while K1 to
                    // K3 gives groups 1 through 3.
                    if (kindergroupFrom != 0 && kindergroupTo == 0)
                    {
                        where_additional += "AND (KindergartenGroup = 0 OR KindergartenGroup BETWEEN " + kindergroupFrom + " AND 6) AND Grade = 0 ";

                    }
                    else
                    {
                        where_additional += "AND KindergartenGroup BETWEEN " + kindergroupFrom + " AND " + kindergroupTo + " AND Grade = 0 ";
                    }
                }
                else if (strGradeFrom.Contains("K") && !strGradeTo.Contains("K"))
                {
                    int kindergroup = Convert.ToInt32(strGradeFrom.Substring(1, 1));
                    int gradeTo = Convert.ToInt32(strGradeTo);
                    if (kindergroup != 0)
                    {
                        where_additional += "AND (((KindergartenGroup BETWEEN " + kindergroup + " AND 6 AND Grade = 0) OR (KindergartenGroup = 0 AND Grade = 0)) OR (Grade BETWEEN 1 AND " + gradeTo + ")) ";
                    }
                    else
                    {
                        where_additional += "AND ((KindergartenGroup = " + kindergroup + " AND Grade = 0) OR (Grade BETWEEN 1 AND " + gradeTo + ")) ";
                    }
                }
                else
                {
                    // Both ends numeric: a plain inclusive grade range.
                    where_additional += "AND Grade BETWEEN " + Convert.ToInt32(strGradeFrom) + " AND " + Convert.ToInt32(strGradeTo) + " ";
                }

                str_sql_select = "SELECT StuRefNum , CONCAT(LastName, ', ', FirstName) AS StudentName , LastName , FirstName , MiddleName "
                                + "FROM " + tableName_01 + " "
                                + "WHERE DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " "
                                + "AND IsMember = 1 " + where_additional + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
                break;
        }

        DataTable dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql_select);

        // Placements in every other offering of this flex time; the <> condition leaves out only
        // the offering being edited.
        DataTable dtSelectedStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT os.StuRefNum , os.IsLocked , os.IsStudentSignUp , t.Teacher , o.OfferingName " +
                                                                                   "FROM " + tableName_02 + " o " +
                                                                                   "JOIN " + tableName_03 + " os ON o.OfferingID = os.OfferingID " +
                                                                                   "JOIN " + tableName_04 + " t ON o.TeacherNumber = t.TeacherNumber " +
                                                                                   "WHERE o.FlexScheduleID = " + flexScheduleID +
                                                                                   " AND o.OfferingID <> " + currentOfferingID + ";");

        // Appends the placement to the display text, for example "Name (SELECTED BY: Teacher -
        // Offering)". A sign-up replaces the locked or selected wording.
        // lbox_students_SelectedIndexChanged strips this suffix again.
        for (int i = 0; i < dtStudents.Rows.Count; i++)
        {
            Int64 stu_ref_num = Convert.ToInt64(dtStudents.Rows[i]["StuRefNum"]);
            string stuName = dtStudents.Rows[i]["StudentName"].ToString();
            DataRow[] result = dtSelectedStudents.Select("StuRefNum = " + stu_ref_num);
            if (result.Length != 0)
            {
                string strSelectedBy = result[0]["Teacher"].ToString();
                string strSelectedByOffering = result[0]["OfferingName"].ToString();

                bool locked = Convert.ToBoolean(result[0]["IsLocked"]);
                bool signUp = Convert.ToBoolean(result[0]["IsStudentSignUp"]);
                string studentStatus = "";

                if (locked)
                {
                    studentStatus = " (LOCKED BY: ";
                }
                else
                {
                    studentStatus = " (SELECTED BY: ";
                }

                if (signUp)
                {
                    studentStatus = " (STUDENT SIGNED UP: ";
                }

                dtStudents.Rows[i]["StudentName"] = stuName + studentStatus + strSelectedBy + " - " + strSelectedByOffering + ")";
            }

            // Students already in the selection table are marked deleted. Delete keeps a loaded
            // row in place until AcceptChanges, so the loop indexes stay valid.
            DataRow[] result2 = p_dt_selected_students.Select("StuRefNum = " + stu_ref_num);
            if (result2.Length != 0)
            {
                dtStudents.Rows[i].Delete();
            }
        }

        // Commits the deletions so the marked rows leave the table before it is bound.
        dtStudents.AcceptChanges();

        // Populate students listbox.
        lbox_students.DataSource = dtStudents;
        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataTextField = "StudentName";
        lbox_students.DataBind();

        // Populate selected students grid.
        gv_selected_students.DataSource = p_dt_selected_students;
        gv_selected_students.DataBind();
    }

    /// <summary>
    /// Load rooms.
    /// </summary>
    protected void LoadRooms()
    {
        // Builds the room list: named rooms, plus room numbers used by offerings whose room has no
        // name, shown as "Room ID" and the number. UNION removes duplicate rows, and the result is
        // sorted by number.
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tableName_02 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");

        string str_select_union_view = "SELECT RoomNumber , Room "
                         + "FROM " + tableName_01
                         + " WHERE RoomNumber <> 0 AND Room IS NOT NULL AND Room <> '' "
                         + "UNION "
                         + "SELECT RoomNumber , CONCAT('Room ID ', RoomNumber) AS Room "
                         + "FROM " + tableName_02
                         + " WHERE RoomNumber NOT IN (SELECT r.RoomNumber "
                         + "FROM " + tableName_02 + " o "
                         + "JOIN " + tableName_01 + " r ON o.RoomNumber = r.RoomNumber "
                         + "WHERE r.Room IS NOT NULL AND r.Room <> '') "
                         + "AND RoomNumber <> 0 "
                         + "ORDER BY RoomNumber;";

        DataTable dt_rooms = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_select_union_view);

        // lb_update_offering_Click sets this label before calling here. A teacher number in it
        // excludes that teacher's offerings, so the offering being edited does not mark its own
        // room as in use.
        string current_teacherID = lbl_teacher_number.Text;        // Teacher that taught course in another section or period.

        // Get additonal info from Flex Schedule Offerings table to complete the query.
        string where_Addtional = "";

        if (current_teacherID != "")
        {
            where_Addtional = "AND TeacherNumber <> " + Convert.ToInt32(current_teacherID);
        }

        int flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);
        // Rooms taken by other offerings of the selected flex time.
        DataTable dt_roomssServiceCodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT OfferingName, RoomNumber " +
                                                                                     "FROM " + tableName_02 + " " +
                                                                                     "WHERE FlexScheduleID = " + flexScheduleID + " " + where_Addtional + ";");

        // Appends " *In Use*" to each room found in that list, so a room named Lab used elsewhere
        // shows as "Lab *In Use*"; the room remains selectable.
        for (int i = 0; i < dt_rooms.Rows.Count; i++)
        {
            string roomID = dt_rooms.Rows[i]["RoomNumber"].ToString();
            DataRow[] result = dt_roomssServiceCodes.Select("RoomNumber = " + roomID);
            if (result.Length != 0)
            {
                dt_rooms.Rows[i]["Room"] = dt_rooms.Rows[i]["Room"] + " *In Use*";
            }
        }

        // Populate rooms dll.
        ddl_rooms.DataTextField = "Room";
        ddl_rooms.DataValueField = "RoomNumber";
        ddl_rooms.DataSource = dt_rooms;
        ddl_rooms.DataBind();
        // Value 0 is the "-" entry, which btn_save_Click resets the list to.
        ddl_rooms.Items.Insert(0, new ListItem("-", "0"));        // Insert a blank line.
    }

    #endregion DataLoad

    #region ListBoxes

    // Display students that do not belong to selected course in dll.
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        // LoadStudents rebuilds the available list and also rebinds the selected grid.
        LoadStudents();
        update_panel_offering.Update();
    }

    protected void lbox_flex_schedules_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Offerings are reloaded first because LoadFlexDataList reads the offering that
        // LoadOfferings selects.
        LoadOfferings();
        LoadFlexDataList();
    }

    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Add selected student to gridview.
        ListItem selectedStudent = new ListItem();
        // Moves the clicked student from the available list into p_dt_selected_students, without
        // the placement suffix, and rebinds the grid.
        selectedStudent.Value = lbox_students.SelectedItem.Value;
        selectedStudent.Text = lbox_students.SelectedItem.Text;
        string stripCourseCode = selectedStudent.Text;

        // The suffix added by LoadStudents starts with " (", so a name without it is used as is.
        int positionOfOpenParenthesis = selectedStudent.Text.IndexOf(" (");
        if(positionOfOpenParenthesis > 0)
        {
            stripCourseCode = selectedStudent.Text.Substring(0, positionOfOpenParenthesis);
        }

        // Skips an item with an empty value.
        if (selectedStudent.Value != "")
        {
            DataRow nr = p_dt_selected_students.NewRow();
            nr["IsLocked"] = false;
            nr["IsStudentSignUp"] = false;
            nr["StuRefNum"] = selectedStudent.Value;
            nr["StudentName"] = stripCourseCode;
            p_dt_selected_students.Rows.Add(nr);
        }

        gv_selected_students.DataSource = p_dt_selected_students;
        gv_selected_students.DataBind();

        // Remove student from lboxstudents.
        lbox_students.Items.Remove(selectedStudent);                        // SELECTED STUDENT
        lbox_students.Focus();

        // The select-all and deselect-all boxes are enabled only when their side has students.
        if (lbox_students.Items.Count > 0)
        {
            cb_select_all_available.Enabled = true;
        }
        else
        {
            cb_select_all_available.Enabled = false;
        }

        if (gv_selected_students.Rows.Count > 0)
        {
            cb_select_all_offering.Enabled = true;
        }

        update_panel_offering.Update();
    }

    protected void lbox_offerings_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the offering only requires the data panel to be rebuilt.
        LoadFlexDataList();
    }

    #endregion ListBoxes

    #region Buttons

    /// <summary>
    /// Saves the offering form. Adding inserts the offering and takes its new ID, then in one call
    /// removes each selected student from the flex time's other offerings and inserts them into the
    /// new one. Editing updates the offering, then in one call deletes all its student rows,
    /// removes the selected students from other offerings and reinserts the grid's students.
    /// Finally the form is cleared and the lists reload with the saved offering selected.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        string tableName_00 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

        bool insert = Convert.ToBoolean(Convert.ToInt32(hdn_insert.Value));
        bool locked = false;
        bool bl_private = cb_private.Checked;

        // Get Current Flex Schedule (Period and Day).
        int flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);

        // Get Flex Schedule Offering Data.
        int capacity = Convert.ToInt32(txt_capacity.Text);
        // The offering name passes through StringCleaner before it is placed between quotes in the
        // SQL text.
        string str_offering = GalmeNia.Common_thread_safe.StringCleaner(txt_offering.Text);
        int roomID = Convert.ToInt32(ddl_rooms.SelectedValue);
        int offeringID = 0;

        if (insert)
        {
            // Add Offering
            int teacherID = Convert.ToInt32(ddl_teachers.SelectedValue);

            // C# booleans concatenate as True or False, which MySQL reads as its boolean literals.
            string strInsert = "INSERT INTO " + tableName_00 + " (FlexScheduleID, TeacherNumber, OfferingName, RoomNumber, IsPrivate, Capacity) "
                               + "VALUES (" + flexScheduleID + ", " + teacherID + ", '" + str_offering + "', " + roomID + ", " + bl_private + ", " + capacity + ");";

            // Runs the insert on its own and returns the generated OfferingID, which the student
            // rows need.
            int newOfferingID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(strInsert);

            // Add Students
            string str_ins = "";
            string str_del = "";

            if (gv_selected_students.Rows.Count > 0)
            {
                // Each grid row supplies StuRefNum from a label, the lock flag from a checkbox and
                // the sign-up flag from a hidden text box; every student row is written with
                // AttCode 0.
                for (int i = 0; i < gv_selected_students.Rows.Count; i++)
                {
                    locked = ((CheckBox)gv_selected_students.Rows[i].FindControl("cb_locked")).Checked;

                    Int64 stu_ref_num = Convert.ToInt64(((Label)gv_selected_students.Rows[i].FindControl("lbl_sturefnum")).Text);

                    bool bl_signup = Convert.ToBoolean(((TextBox)gv_selected_students.Rows[i].FindControl("txt_student_signup")).Text);

                    str_ins += "INSERT INTO " + tableName_01 + " (OfferingID, StuRefNum, AttCode, IsLocked, IsStudentSignUp) "
                              + "VALUES (" + newOfferingID + ", " + stu_ref_num + ", 0, " + locked + ", " + bl_signup + ");";

                    // The DELETE with JOIN removes the student from every other offering of this
                    // flex time, which keeps each student in one offering per flex time.
                    str_del += "DELETE " + tableName_01 + " FROM " + tableName_01 + " JOIN " + tableName_00 + " ON " + tableName_00 + ".OfferingID = " + tableName_01 + ".OfferingID "
                             + "WHERE " + tableName_00 + ".FlexScheduleID = " + flexScheduleID + " AND " + tableName_01 + ".OfferingID <> " + newOfferingID + " AND " + tableName_01 + ".StuRefNum = " + stu_ref_num + ";";
                }
            }

            if (str_del != "" || str_ins != "")
            {
                // The deletes come before the inserts in the same batch.
                TelmeLio.DataAccess.RunNonQueryTransaction(str_del + str_ins);
            }

            offeringID = newOfferingID;
        }
        else
        {
            // Update Offering
            offeringID = Convert.ToInt32(lbox_offerings.SelectedValue);
            // The teacher is not changed on update; only name, room, privacy and capacity are
            // written.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName_00 + " SET OfferingName = '" + str_offering + "' , RoomNumber = " + roomID + " , IsPrivate = " + bl_private + " , Capacity = " + capacity +
                                " WHERE OfferingID = " + offeringID + ";");

            // Delete Students
            string str_ins = "";
            // Clearing the offering's students first makes the grid the full roster: students
            // removed from the grid are dropped, and lock and sign-up flags are rewritten from the
            // grid.
            string str_del = "DELETE FROM " + tableName_01 + " WHERE OfferingID = " + offeringID + ";";
            string str_del_other = "";

            if (gv_selected_students.Rows.Count > 0)
            {
                for (int i = 0; i < gv_selected_students.Rows.Count; i++)
                {
                    locked = ((CheckBox)gv_selected_students.Rows[i].FindControl("cb_locked")).Checked;

                    Int64 stu_ref_num = Convert.ToInt64(((Label)gv_selected_students.Rows[i].FindControl("lbl_sturefnum")).Text);

                    bool bl_signup = Convert.ToBoolean(((TextBox)gv_selected_students.Rows[i].FindControl("txt_student_signup")).Text);

                    str_ins += "INSERT INTO " + tableName_01 + " (OfferingID, StuRefNum, AttCode, IsLocked, IsStudentSignUp) "
                              + "VALUES (" + offeringID + ", " + stu_ref_num + ", 0, " + locked + ", " + bl_signup + ");";

                    // Remove any student from other offerings during this period, including the offering that this student originated from.
                    str_del_other += "DELETE " + tableName_01 + " FROM " + tableName_01 + " JOIN " + tableName_00 + " ON " + tableName_00 + ".OfferingID = " + tableName_01 + ".OfferingID "
                                   + "WHERE " + tableName_00 + ".FlexScheduleID = " + flexScheduleID + " AND " + tableName_01 + ".OfferingID <> " + offeringID + " AND " + tableName_01 + ".StuRefNum = " + stu_ref_num + ";";
                }
            }

            if (str_del != "" || str_del_other != "" || str_ins != "")
            {
                // Order matters: the offering's rows are cleared, the students are taken out of
                // other offerings, and then they are inserted here.
                TelmeLio.DataAccess.RunNonQueryTransaction(str_del + str_del_other + str_ins);
            }
        }

        // Reload the data. Remove the page controls, reload the offerings and load flex schedule stats.
        cb_private.Checked = false;
        txt_offering.Text = "";
        txt_capacity.Text = "";
        // Index 0 is the "-" room entry.
        ddl_rooms.SelectedIndex = 0;          // blank line.
        lbox_students.Items.Clear();
        gv_selected_students.DataSource = new DataTable();
        gv_selected_students.DataBind();

        // LoadOfferings selects the first entry, so the saved offering is reselected before the
        // data panel is rebuilt.
        LoadOfferings();
        lbox_offerings.SelectedValue = offeringID.ToString();
        LoadFlexDataList();
    }

    /// <summary>
    /// Opens the form in edit mode for the selected offering. It fills name, capacity, privacy,
    /// room and teacher, loads rooms and grades, sets selection to grade range, loads the
    /// offering's students into p_dt_selected_students and removes them from the available list.
    /// </summary>
    protected void lb_update_offering_Click(object sender, EventArgs e)
    {
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tableName_02 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tableName_03 = ct_db.SqlTableDefinitions.GetAYearTablename("Students");
        string tableName_04 = ct_db.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        int flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);

        ddl_teachers.Visible = false;
        lbl_teacher_name.Visible = true;
        cb_select_all_available.Checked = false;
        cb_select_all_offering.Checked = false;

        // Expects a real offering; LoadFlexDataList hides this link for the value-0 entry.
        string offeringID = lbox_offerings.SelectedValue;
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT o.OfferingID , o.FlexScheduleID , o.OfferingName , o.RoomNumber , o.IsPrivate "
                                                                 + ", o.TeacherNumber , t.Teacher , IFNULL(o.Capacity, 0) AS Capacity "
                                                                + "FROM " + tableName_01 + " o "
                                                                + "JOIN " + tableName_04 + " t ON o.TeacherNumber = t.TeacherNumber "
                                                                + "WHERE o.OfferingID = " + Convert.ToInt32(offeringID) + ";");

        txt_offering.Text = dt.Rows[0]["OfferingName"].ToString();
        txt_capacity.Text = dt.Rows[0]["Capacity"].ToString();
        cb_private.Checked = Convert.ToBoolean(dt.Rows[0]["IsPrivate"]);
        ddl_rooms.SelectedValue = dt.Rows[0]["RoomNumber"].ToString();
        lbl_teacher_name.Text = dt.Rows[0]["Teacher"].ToString();
        // lbl_teacher_number must be set before LoadRooms and LoadStudents. LoadRooms reads it to
        // leave this teacher's offerings out of the in-use marks; in edit mode LoadStudents uses
        // it as the homeroom teacher.
        lbl_teacher_number.Text = dt.Rows[0]["TeacherNumber"].ToString();

        LoadRooms();

        LoadGrades();
        rbl_select.SelectedValue = "G";
        // ManageSelect calls LoadStudents against the previous selection table. The grid is then
        // emptied and the table replaced, and LoadStudents runs again below.
        ManageSelect();

        gv_selected_students.DataSource = new DataTable();
        gv_selected_students.DataBind();

        string str_sql_Offering_Students = "SELECT os.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.LastName , s.FirstName , s.MiddleName , os.AttCode , os.IsLocked , os.IsStudentSignUp "
                                         + "FROM " + tableName_02 + " os "
                                         + "JOIN " + tableName_03 + " s ON os.StuRefNum = s.StuRefNum "
                                         + "WHERE os.OfferingID = " + Convert.ToInt32(offeringID) + " "
                                         + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";

        // Replaces the ViewState table with the offering's students. This includes the columns the
        // grid binds, plus name parts and AttCode.
        p_dt_selected_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql_Offering_Students);

        gv_selected_students.DataSource = p_dt_selected_students;
        gv_selected_students.DataBind();

        // Runs with the new selection table, so the offering's students are left out of the
        // available list.
        LoadStudents();

        // Also removes list entries whose StuRefNum matches a selected student, comparing the
        // values as numbers.
        for (int i = 0; i < p_dt_selected_students.Rows.Count; i++)
        {
            Int64 selectedStuID = Convert.ToInt64(p_dt_selected_students.Rows[i]["StuRefNum"]);

            for (int j = 0; j < lbox_students.Items.Count; j++)
            {
                Int64 availableStuID = Convert.ToInt64(lbox_students.Items[j].Value);
                if (selectedStuID == availableStuID)
                {
                    ListItem selectedStudent = new ListItem();
                    selectedStudent.Value = lbox_students.Items[j].Value;
                    selectedStudent.Text = lbox_students.Items[j].Text;
                    lbox_students.Items.Remove(selectedStudent);
                }
            }
        }

        if (lbox_students.Items.Count == 0)
        {
            cb_select_all_available.Enabled = false;
        }
        else
        {
            cb_select_all_available.Enabled = true;
        }

        // The deselect-all box is usable only when the grid has rows.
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
    /// Opens the form in add mode. It shows the teacher drop-down instead of the name label, loads
    /// teachers, rooms and grades, clears the form and the selection table, and rebuilds the
    /// available list.
    /// </summary>
    protected void lb_add_offering_Click(object sender, EventArgs e)
    {
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tableName_02 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");

        ddl_teachers.Visible = true;
        lbl_teacher_name.Visible = false;

        LoadTeachers();
        LoadRooms();
        LoadGrades();
        rbl_select.SelectedValue = "G";
        ManageSelect();

        cb_private.Checked = false;
        txt_offering.Text = "";
        txt_capacity.Text = "";

        lbox_students.Items.Clear();

        // Clear removes the rows but keeps the columns created in Page_Load, which the select
        // handlers need.
        p_dt_selected_students.Clear();

        gv_selected_students.DataSource = p_dt_selected_students;
        gv_selected_students.DataBind();

        LoadStudents();

        update_panel_offering.Update();
    }

    protected void lb_delete_offering_Click(object sender, EventArgs e)
    {
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tableName_02 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        int offeringID = Convert.ToInt32(lbox_offerings.SelectedValue);

        // Deletes the selected offering's student rows before the offering itself, in one call,
        // then reloads the lists.
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tableName_02 + " WHERE OfferingID = " + offeringID + ";" +
                                                  "DELETE FROM " + tableName_01 + " WHERE OfferingID = " + offeringID + ";");

        LoadOfferings();
        LoadFlexDataList();
        update_panel_main.Update();
    }

    // Select All Available Students.
    protected void cb_select_all_available_CheckedChanged(object sender, EventArgs e)
    {
        // Copies every available student into the selection table with lock and sign-up off, then
        // empties the list. Unlike the single-select handler, it keeps any placement suffix in the
        // name.
        if (cb_select_all_available.Checked)
        {
            for (int i = 0; i < lbox_students.Items.Count; i++)
            {
                // Add to datatable.
                ListItem selectedAvailableStudent = new ListItem();
                selectedAvailableStudent.Value = lbox_students.Items[i].Value;
                selectedAvailableStudent.Text = lbox_students.Items[i].Text;

                if (selectedAvailableStudent.Value != "")
                {
                    DataRow nr = p_dt_selected_students.NewRow();
                    nr["IsLocked"] = false;
                    nr["IsStudentSignUp"] = false;
                    nr["StuRefNum"] = selectedAvailableStudent.Value;
                    nr["StudentName"] = selectedAvailableStudent.Text;
                    p_dt_selected_students.Rows.Add(nr);
                }

                // Remove from current ListBox.
                lbox_students.Items[i].Value = "";
                lbox_students.Items[i].Text = "";
            }

            lbox_students.Items.Clear();

            // Refresh selected students.
            gv_selected_students.DataSource = p_dt_selected_students;
            gv_selected_students.DataBind();

            gv_selected_students.Focus();

            // The box is reset and disabled because the available list is now empty, and
            // deselect-all becomes usable.
            cb_select_all_available.Checked = false;
            cb_select_all_available.Enabled = false;

            cb_select_all_offering.Enabled = true;
        }
    }

    // Deselect all selected students.
    protected void cb_select_all_offering_CheckedChanged(object sender, EventArgs e)
    {
        // Moves every grid student back into the available list, reading StuRefNum and name from
        // each row's controls. It then clears the selection table and rebinds the empty grid.
        if (cb_select_all_offering.Checked)
        {
            for (int i = 0; i < gv_selected_students.Rows.Count; i++)
            {
                string selectedStudentID = ((Label)gv_selected_students.Rows[i].FindControl("lbl_sturefnum")).Text;
                string selectedStudentName = ((LinkButton)gv_selected_students.Rows[i].FindControl("lb_student_name")).Text;

                if (selectedStudentID != "" && selectedStudentName != "")
                {
                    ListItem deselectedStudent = new ListItem();
                    deselectedStudent.Value = selectedStudentID;
                    deselectedStudent.Text = selectedStudentName;
                    lbox_students.Items.Add(deselectedStudent);
                }
            }

            lbox_students.DataBind();

            // Clear keeps the column layout for later selections.
            p_dt_selected_students.Clear();

            // Refresh selected students.
            gv_selected_students.DataSource = p_dt_selected_students;
            gv_selected_students.DataBind();

            lbox_students.Focus();

            cb_select_all_offering.Checked = false;
            cb_select_all_offering.Enabled = false;

            cb_select_all_available.Enabled = true;
        }
    }

    #endregion Buttons

    #region Repeaters

    /// <summary>
    /// For each offering item, binds the nested rpt_students repeater to that row's students. In
    /// the footer, it shows the no-data label when no items were bound.
    /// </summary>
    protected void rpt_offerings_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Get Repeater1 Sender
        Repeater senderRepeater = (Repeater)sender;

        // BIND CHILD REPEATER
        if ((e.Item.ItemType == ListItemType.Item
            || e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater rpt_students = (Repeater)e.Item.FindControl("rpt_students");

            // CreateChildView returns only the student rows whose OfferingID equals this parent
            // row's, following the relation built in GetStudentsOfferingData.
            rpt_students.DataSource = ((System.Data.DataRowView)e.Item.DataItem).CreateChildView("OfferingID");
            rpt_students.DataBind();
        }

        if (e.Item.ItemType == ListItemType.Footer)
        {
            // Items holds only data items, so a count below 1 means the data source was empty.
            if (senderRepeater.Items.Count < 1)
            {
                Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data_a.Visible = true;
            }
        }
    }

    /// <summary>
    /// For each student row, shows the attendance column only when the period text is "Not
    /// Assigned". It sets the lock checkbox from the stored flag and disables it for students who
    /// signed up themselves.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Get Repeater2 Sender
        Repeater senderRepeater = (Repeater)sender;
        // Text set by LoadFlexDataList, where "Not Assigned" stands in for an empty period.
        string strPeriod = lbl_period_data.Text;

        if (e.Item.ItemType == ListItemType.Header)
        {
            PlaceHolder ph_attendance = (PlaceHolder)e.Item.FindControl("ph_attendance");
            // Header and items use the same test, so the attendance header and its cells appear
            // together.
            if (strPeriod == "Not Assigned")
            {
                ph_attendance.Visible = true;
            }
            else
            {
                ph_attendance.Visible = false;
            }
        }

        if (e.Item.ItemType == ListItemType.Item
            || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_attendance = (PlaceHolder)e.Item.FindControl("ph_attendance");
            if (strPeriod == "Not Assigned")
            {
                ph_attendance.Visible = true;
            }
            else
            {
                ph_attendance.Visible = false;
            }

            // These hidden labels carry the bound flags as text, which Convert.ToBoolean must be
            // able to parse.
            string strStudentSignUp = ((Label)e.Item.FindControl("lbl_student_signup")).Text;

            bool studentSignUp = Convert.ToBoolean(strStudentSignUp);

            CheckBox cb_locked = (CheckBox)e.Item.FindControl("cb_locked");
            string strLocked = ((Label)e.Item.FindControl("lbl_locked")).Text;
            bool studentLocked = Convert.ToBoolean(strLocked);
            if (studentLocked)
            {
                cb_locked.Checked = true;
            }
            else
            {
                cb_locked.Checked = false;
            }

            // A student's own sign-up cannot be locked or unlocked from here.
            if (studentSignUp)
            {
                cb_locked.Enabled = false;
            }
            else
            {
                cb_locked.Enabled = true;
            }
        }

        if (e.Item.ItemType == ListItemType.Footer)
        {
            if (senderRepeater.Items.Count < 1)
            {
                Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data_a.Visible = true;
            }
        }
    }

    protected void rpt_students_no_offerings_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Get Repeater1 Sender
        Repeater senderRepeater = (Repeater)sender;

        // Shows the no-data label in the footer when no unassigned students were bound.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            if (senderRepeater.Items.Count < 1)
            {
                Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data_a.Visible = true;
            }
        }
    }

    /// <summary>
    /// Locks a student to this offering so that it cannot be changed by the student sign up functionality.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void cb_locked_CheckedChanged(object sender, EventArgs e)
    {
        // Writes the new lock state immediately for this student in the selected offering, then
        // rebuilds the data panel so the roster shows it.
        string tableName_03 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");

        int offeringID = Convert.ToInt32(lbox_offerings.SelectedValue);

        // Find the student row.
        CheckBox cb = (CheckBox)sender;
        // NamingContainer is the repeater item holding the checkbox, so the label found there
        // belongs to the same student.
        Int64 stu_id = Convert.ToInt64(((Label)cb.NamingContainer.FindControl("lbl_sturefnum")).Text);

        string str_qry = "";
        // Lock student to the selected offering.
        if (cb.Checked)
        {
            str_qry = "UPDATE " + tableName_03 + " SET IsLocked = 1 WHERE OfferingID = " + offeringID + " AND StuRefNum = " + stu_id + ";";
        }
        // Student is NOT locked.
        else
        {
            str_qry = "UPDATE " + tableName_03 + " SET IsLocked = 0 WHERE OfferingID = " + offeringID + " AND StuRefNum = " + stu_id + ";";
        }

        TelmeLio.DataAccess.RunNonQueryTransaction(str_qry);

        LoadFlexDataList();
    }

    #endregion Repeaters

    #region Radio&Checkboxes

    // Loads the grades into the gradefrom and gradeto dropdowns.
    protected void LoadGrades()
    {
        // Binds one grade table to both range lists, selecting the first grade as start and the
        // last as end, so the default range spans every grade.
        DataTable dt = NorleTro.Student.LoadGradesAllBuilding(true);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = (ddl_grade_to.Items.Count - 1);
    }

    protected void rbl_select_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelect();
    }

    protected void ManageSelect()
    {
        // Shows the grade range only for "G", then rebuilds the available list for the new mode.
        string strSelect = rbl_select.SelectedValue;
        switch (strSelect)
        {
            case "G":
                ph_grades.Visible = true;
                break;

            case "A":
                ph_grades.Visible = false;
                break;
        }

        LoadStudents();

        update_panel_offering.Update();
    }

    protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing either end of the grade range rebuilds the available list.
        LoadStudents();
        update_panel_offering.Update();
    }

    protected void ddl_teachers_SelectedIndexChanged(object sender, EventArgs e)
    {
        // In add mode the teacher choice drives the homeroom filter, so the list is rebuilt.
        LoadStudents();
    }

    #endregion Radio&Checkboxes

    #region Exports

    protected void btn_export_Click(object sender, EventArgs e)
    {
        // Exports the current view as comma-separated text. For a real offering, this is its
        // roster with flex time, teacher, room, capacity, enrolled count, attendance and lock and
        // sign-up flags. For the value-0 entry, it is the students in no offering with their
        // grade.
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        string tableName_02 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tableName_03 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings_Students");
        string tableName_04 = ct_db.SqlTableDefinitions.GetAYearTablename("Students");
        string tableName_05 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tableName_06 = "static_attendanceampmcodes";
        string tableName_07 = ct_db.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Get Current Flex Schedule (Period, Day and Locked).
        int intFlexTimeID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);
        string strFlexTime = lbox_flex_schedules.SelectedItem.Text;
        lbl_flex_time_data.Text = strFlexTime;

        int offeringID = Convert.ToInt32(lbox_offerings.SelectedValue);

        DataTable dt = new DataTable();

        if (offeringID > 0)
        {
            string str_sql_query = "SELECT DISTINCT f.StartDate , CONCAT(DATE_FORMAT(f.StartDate, '%c/%e/%Y %h:%i %p'), ' - ', DATE_FORMAT(f.EndDate, '%h:%i %p')) AS FlexTime "
                                    + ", o.OfferingName , t.Teacher , IFNULL(r.Room, r.RoomNumber) AS Room , o.Capacity , 0 AS Enrolled "
                                    + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , a.AmPmDescription , (CASE WHEN os.IsLocked = 1 THEN 'Yes' ELSE 'No' END) AS Locked "
                                              + ", (CASE WHEN os.IsStudentSignUp = 1 THEN 'Yes' ELSE 'No' END) AS StudentSignUp "
                                              + ", (CASE WHEN os.IsStudentSignUp = 0 AND os.IsLocked = 0 THEN 'Yes' ELSE 'No' END) AS TeacherSelected "
                                    + "FROM " + tableName_01 + " f "
                                    + "JOIN " + tableName_02 + " o ON f.FlexScheduleID = o.FlexScheduleID "
                                    + "JOIN " + tableName_03 + " os ON o.OfferingID = os.OfferingID "
                                    + "JOIN " + tableName_04 + " s ON os.StuRefNum = s.StuRefNum "
                                    + "JOIN " + tableName_06 + " a ON a.AmPmCode = os.AttCode "
                                    + "JOIN " + tableName_07 + " t ON t.TeacherNumber = o.TeacherNumber "
                                    + "JOIN " + tableName_05 + " r ON r.RoomNumber = o.RoomNumber "
                                    + "WHERE f.FlexScheduleID = " + intFlexTimeID + " AND o.OfferingID = " + offeringID + " "
                                    + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql_query);
            // Every row carries the same enrolled count, the number of roster rows.
            int enrolled = dt.Rows.Count;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["Enrolled"] = enrolled;
                // Attendance is blank for flex times that have not started, matching
                // GetStudentsOfferingData.
                if (Convert.ToDateTime(dt.Rows[i]["StartDate"]) > DateTime.Now)
                {
                    dt.Rows[i]["AmPmDescription"] = "";
                }
            }

            // StartDate was needed only for that test and is removed from the file.
            dt.Columns.Remove("StartDate");
        }
        else
        {
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CONCAT(LastName, ', ', FirstName) AS StudentName , Grade " +
                                                             "FROM " + tableName_04 + " " +
                                                             "WHERE StuRefNum NOT IN (SELECT os.StuRefNum " +
                                                                                    "FROM " + tableName_02 + " o " +
                                                                                    "JOIN " + tableName_03 + " os ON o.OfferingID = os.OfferingID " +
                                                                                    "WHERE o.FlexScheduleID = " + intFlexTimeID + ") " +
                                                             "AND Grade <> 98 AND IsMember = 1 AND DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " " +
                                                             "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");
        }

        // Export data.
        Session["ExportFileHeaderRowCount"] = "0";
        // ExportFile_To_Text takes the table, file name, delimiter and header row count from these
        // Session keys, so all of them are set before the call.
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileName"] = "FlexSchedules.csv";
        Session["ExportFileDelimiter"] = ",";
        PrireTia.Common.ExportFile_To_Text();
    }

    #endregion Exports

    #region GridViews

    protected void gv_selected_students_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Sets each grid row's lock checkbox from the hidden txt_locked text; empty text
            // leaves it unchecked.
            CheckBox chkRow = (CheckBox)e.Row.FindControl("cb_locked");

            TextBox txt_locked = (TextBox)e.Row.FindControl("txt_locked");

            if (txt_locked.Text != "")
            {
                chkRow.Checked = Convert.ToBoolean(txt_locked.Text);
            }
            else
            {
                chkRow.Checked = false;
            }
        }
    }

    /// <summary>
    /// Deselect the student.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void lb_student_name_Click(object sender, EventArgs e)
    {
        // Removes the clicked student from the selection table by grid row index, which relies on
        // the grid being bound to that table in the same row order. The student is then put back
        // into the available list.
        LinkButton studentName = (LinkButton)sender;
        string studentNameString = studentName.Text;
        GridViewRow gvr = (GridViewRow)studentName.NamingContainer;
        string studentID = ((Label)gvr.FindControl("lbl_sturefnum")).Text;

        p_dt_selected_students.Rows.RemoveAt(gvr.RowIndex);
        // Commits the change so the table holds no pending deletion when it is stored in
        // ViewState.
        p_dt_selected_students.AcceptChanges();

        gv_selected_students.DataSource = p_dt_selected_students;
        gv_selected_students.DataBind();

        // Add deselected student to listbox.
        ListItem deselectedStudent = new ListItem();
        deselectedStudent.Value = studentID;
        deselectedStudent.Text = studentNameString;
        lbox_students.Items.Add(deselectedStudent);

        if(lbox_students.Items.Count > 0)
        {
            cb_select_all_available.Enabled = true;
        }
        else
        {
            cb_select_all_available.Enabled = false;
        }

        // Deselect-all is disabled once the grid is empty.
        if (gv_selected_students.Rows.Count == 0)
        {
            cb_select_all_offering.Enabled = false;
        }

        update_panel_offering.Update();
    }

    #endregion GridViews

    #region CopyPanels

    protected void lb_copy_offerings_Click(object sender, EventArgs e)
    {
        // Fills the copy panel with the offerings of the selected flex time in a checkbox grid,
        // and with every other flex time as copy targets.
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        string tableName_02 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");
        string tableName_03 = ct_db.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        int intFlexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);

        // Load Offerings.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT o.OfferingID , o.FlexScheduleID , o.OfferingName , t.Teacher , CONCAT(t.Teacher, ' - ', o.OfferingName) AS FullOfferingName "
                                               + "FROM " + tableName_02 + " o "
                                               + "JOIN " + tableName_03 + " t ON o.TeacherNumber = t.TeacherNumber "
                                               + "WHERE o.FlexScheduleID = " + intFlexScheduleID + " ORDER BY t.Teacher, o.OfferingName;");

        gv_offerings_copy.DataSource = dt;
        gv_offerings_copy.DataBind();

        // Load FlexTimes.
        DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FlexScheduleID , CONCAT(DATE_FORMAT(StartDate, '%m/%d/%Y'), ' ', DATE_FORMAT(StartDate, '%h:%i %p'), ' - ', DATE_FORMAT(EndDate, '%h:%i %p'), ' ', Title) AS StartDate "
                                                + "FROM " + tableName_01
                                                + " ORDER BY DATE(StartDate) DESC;");

        lbox_flex_times_copy.DataSource = dt2;
        lbox_flex_times_copy.DataValueField = "FlexScheduleID";
        lbox_flex_times_copy.DataTextField = "StartDate";
        lbox_flex_times_copy.DataBind();

        // The source flex time is removed from the targets, so offerings cannot be copied onto the
        // flex time they came from.
        lbox_flex_times_copy.Items.Remove(lbox_flex_times_copy.Items.FindByValue(intFlexScheduleID.ToString()));

        up_copy_offerings.Update();
    }

    protected void btn_save_copy_Click(object sender, EventArgs e)
    {
        // Copies each checked offering into each selected target flex time as a new offering with
        // the same teacher, name, room, privacy and capacity; students are not copied. With two
        // targets and three checked offerings, six inserts go out in one call. Afterwards the
        // selections are cleared and the offerings reloaded.
        string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");

        // Get Offerings.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT OfferingID , FlexScheduleID , TeacherNumber , OfferingName , RoomNumber , IsPrivate , Capacity "
                                   + "FROM " + tableName_01 + ";");

        // The loop looks up each checked offering by ID in the table of offerings loaded above.
        string str_sql_command = "";
        if (lbox_flex_times_copy.Items.Count > 0)
        {
            for (int i = 0; i < lbox_flex_times_copy.Items.Count; i++)
            {
                if (lbox_flex_times_copy.Items[i].Selected == true)
                {
                    int flexScheduleID = Convert.ToInt32(lbox_flex_times_copy.Items[i].Value);

                    for (int j = 0; j < gv_offerings_copy.Rows.Count; j++)
                    {
                        bool bl_selected = ((CheckBox)gv_offerings_copy.Rows[j].FindControl("cb_selected")).Checked;

                        if (bl_selected == true)
                        {
                            int offeringID = Convert.ToInt32(((Label)gv_offerings_copy.Rows[j].FindControl("lbl_offering_id")).Text);

                            // Get Offering Data.
                            DataRow[] selectedOffering = dt.Select("OfferingID = " + offeringID);

                            string teacherID = selectedOffering[0]["TeacherNumber"].ToString();
                            // The name is cleaned again before it is placed in quotes in the new
                            // INSERT.
                            string offeringName = GalmeNia.Common_thread_safe.StringCleaner(selectedOffering[0]["OfferingName"].ToString());
                            int roomID = Convert.ToInt32(selectedOffering[0]["RoomNumber"]);
                            bool bl_private = Convert.ToBoolean(selectedOffering[0]["IsPrivate"]);
                            int capacity = Convert.ToInt32(selectedOffering[0]["Capacity"]);

                            str_sql_command += "INSERT INTO " + tableName_01 + " (FlexScheduleID, TeacherNumber, OfferingName, RoomNumber, IsPrivate, Capacity) "
                                              + "VALUES (" + flexScheduleID + ", " + teacherID + ", '" + offeringName + "', " + roomID + ", " + bl_private + ", " + capacity + ");";
                        }
                    }
                }
            }

            // No call is made when nothing was selected.
            if (str_sql_command != "")
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(str_sql_command);
            }
        }

        // Clear TimesPanel Selections.
        cb_select_all_offerings.Checked = false;
        for (int i = 0; i < gv_offerings_copy.Rows.Count; i++)
        {
            ((CheckBox)gv_offerings_copy.Rows[i].FindControl("cb_selected")).Checked = false;
        }

        cb_select_all_flex_times.Checked = false;
        lbox_flex_times_copy.SelectedIndex = -1;

        // Reload the offerings.
        LoadOfferings();
    }
    #endregion CopyPanels

    #region EmailPanels

    /// <summary>
    /// Emails students in current flex schedules.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_send_email_Click(object sender, EventArgs e)
    {
        // Sends one email per student of the selected offering, or per unassigned student when
        // value 0 is chosen. Each message uses the admin send-from address with the form's
        // reply-to, Cc, Bcc, subject and HTML body. Results fill sent and not-sent tables for the
        // status dialog, and a summary goes to the communication log.
        int intOfferingID = Convert.ToInt32(lbox_offerings.SelectedValue);
        string strEmailRejectionErrorMessage = "";

        string reply_to_address = txt_reply_to_address.Text;
        string cc = txt_cc.Text;
        string bcc = txt_bcc.Text;
        bool format_html = true;

        DataTable dtAdminSettings = PrireTia.Common.LoadAdminSettings();
        // The first row of the admin settings supplies the sender; without a valid address nothing
        // is sent and an alert is shown.
        string strAdminSendFromEmailAddress = dtAdminSettings.Rows[0]["SendFromEmailAddress"].ToString();

        // Check for a valid sent from email address.
        if (!GalmeNia.Common_thread_safe.IsValidEmailAddress(strAdminSendFromEmailAddress))
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingEmailAddresses", "<script language='javascript'>alert('Missing Send From Email Address.'); </script>", false);

            return;
        }

        // Set additional administrative variables used for creating the email log.
        string strUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // A stored year N yields the text "N-(N+1)" for the log.
        string strAcademicYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        string strSchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string strSchoolNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        DataTable dt = new DataTable();
        if (intOfferingID > 0)
        {
            // Both sources have StuRefNum, StudentID, names, StudentEmail1, StudentEmail2,
            // EmailList and Reason, which the loop below reads and writes.
            dt = GetStudentsOfferingData().Tables["Students"];
        }
        else
        {
            dt = GetStudentsNoOfferingsData();
        }

        // Clone copies only the columns, giving two empty tables of the same shape for the result
        // lists.
        DataTable dtNotSent = dt.Clone();    // Clone the data table for the sent and not send tables.
        DataTable dtSent = dt.Clone();

        string updatedEmailSubject = "";
        string updatedEmailBody = "";
        string emailedTo = "";
        string notEmailedTo = "";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Subject and body are reset from the form on each pass, so the student's name is
            // appended once rather than piling up.
            updatedEmailSubject = txt_email_subject.Text;
            updatedEmailBody = rad_Text_EmailBody.Content;

            string stuRefNum = dt.Rows[i]["StuRefNum"].ToString();
            string stuID = dt.Rows[i]["StudentID"].ToString();
            string stuName = dt.Rows[i]["StudentName"].ToString();
            string stuFirstName = dt.Rows[i]["FirstName"].ToString();
            string stuLastName = dt.Rows[i]["LastName"].ToString();
            string stuEmail1 = dt.Rows[i]["StudentEmail1"].ToString();
            string stuEmail2 = dt.Rows[i]["StudentEmail2"].ToString();

            DataRow dr = dtSent.NewRow();
            DataRow drNotSent = dtNotSent.NewRow();

            // A student is emailed when at least one of the two addresses is valid; otherwise the
            // row goes straight to the not-sent list.
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(stuEmail1)
                || GalmeNia.Common_thread_safe.IsValidEmailAddress(stuEmail2))
            {
                updatedEmailSubject = updatedEmailSubject + " - " + stuFirstName + " " + stuLastName;

                MailMessage message = new MailMessage();
                message.From = new MailAddress(strAdminSendFromEmailAddress);
                message.ReplyToList.Add(reply_to_address);
                message.Subject = updatedEmailSubject;
                message.Body = updatedEmailBody;
                message.IsBodyHtml = format_html;
                message.Priority = MailPriority.Normal;

                if (cc != "")
                {
                    // Cc and Bcc are comma-separated lists; invalid entries are skipped instead of
                    // failing the message.
                    foreach (string emailCC in cc.Split(new char[] { ',' })) // Cc: add each from the list split by a comma.
                    {
                        string strEmailCC = emailCC.ToString();
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmailCC.Trim()))
                        {
                            message.CC.Add(strEmailCC);
                        }
                    }
                }

                if (bcc != "")
                {
                    foreach (string emailBcc in bcc.Split(new char[] { ',' }))   //Bcc: add each from the list split by a comma.
                    {
                        string strEmailBcc = emailBcc.ToString();
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmailBcc.Trim()))
                        {
                            message.Bcc.Add(strEmailBcc);
                        }
                    }
                }

                // Each valid student address becomes a recipient and is recorded as emailed; a
                // non-empty invalid one is recorded as not emailed.
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(stuEmail1))
                {
                    message.To.Add(stuEmail1);
                    emailedTo += stuEmail1 + ";";
                }
                else if (stuEmail1 != "")
                {
                    notEmailedTo += stuEmail1 + ";";
                }

                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(stuEmail2))
                {
                    message.To.Add(stuEmail2);
                    emailedTo += stuEmail2 + ";";
                }
                else if (stuEmail2 != "")
                {
                    notEmailedTo += stuEmail2 + ";";
                }

                if (emailedTo.Length > 0)
                {
                    // Drops the semicolon added after the last address.
                    emailedTo = emailedTo.Remove(emailedTo.Length - 1, 1);
                }

                if (notEmailedTo.Length > 0)
                {
                    notEmailedTo = notEmailedTo.Remove(notEmailedTo.Length - 1, 1);
                }

                // SendEmail returns success and fills the rejection message by reference, and the
                // row goes to the sent or not-sent table accordingly.
                if (PrireTia.Common.SendEmail(message, ref strEmailRejectionErrorMessage))
                {
                    dr["StuRefNum"] = stuRefNum;
                    dr["StudentID"] = stuID;
                    dr["StudentName"] = stuName;
                    dr["EmailList"] = emailedTo;
                    dr["Reason"] = strEmailRejectionErrorMessage;
                    dtSent.Rows.Add(dr);
                }
                else
                {
                    drNotSent["StuRefNum"] = stuRefNum;
                    drNotSent["StudentID"] = stuID;
                    drNotSent["StudentName"] = stuName;
                    drNotSent["EmailList"] = notEmailedTo;
                    drNotSent["Reason"] = strEmailRejectionErrorMessage;
                    dtNotSent.Rows.Add(drNotSent);
                }
            }
            else
            {
                // No email address.
                drNotSent["StuRefNum"] = stuRefNum;
                drNotSent["StudentID"] = stuID;
                drNotSent["StudentName"] = stuName;
                drNotSent["EmailList"] = notEmailedTo;
                // The reason depends on whether notEmailedTo holds any recorded invalid address
                // text.
                if (notEmailedTo == "")
                {
                    drNotSent["Reason"] = "(No Student email address)";
                }
                else
                {
                    drNotSent["Reason"] = "(Invalid Student email address)";
                }
                dtNotSent.Rows.Add(drNotSent);
            }
        }
        
        // The log entry is HTML. PadLeft turns a building number 7 into 007, and
        // updatedEmailSubject holds the subject of the last student processed.
        string commLogText = "<table>" +
                             "<tr><td><b>" + strAcademicYear + " " + strSchoolName + "(" + strSchoolNum.PadLeft(3, '0') + ") Flex Schedules Notification sent by user: </b>" + strUserName + ". </td></tr>" +
                             "<tr><td><b>From:  </b>" + strAdminSendFromEmailAddress + "</td></tr>" +
                             "<tr><td><b>Reply To Address:  </b>" + reply_to_address + "</td></tr>" +
                             "<tr><td><b>Cc: </b>" + txt_cc.Text + "</td></tr>" +
                             "<tr><td><b>Bcc: </b>" + txt_bcc.Text + "</td></tr>" +
                             "<tr><td><b>Subject:  </b>" + updatedEmailSubject + "</td></tr>" +
                             "<tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr>" + notEmailedTo +
                             "<tr><td><b>Listed names were emailed:  </b></td></tr>" + emailedTo +
                             "</table>";
        SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable((short)1, strSchoolNum, strAcademicYear, commLogText, (short)26, strUserName);

        rpt_not_sent.DataSource = dtNotSent;
        rpt_not_sent.DataBind();
        rpt_sent.DataSource = dtSent;
        rpt_sent.DataBind();
        update_panel_email_status.Update();

        // These scripts close the compose dialog and open the status dialog once the postback
        // returns.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CloseSendEmail", "<script language='javascript'>CloseSendEmail();</script>", false);
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ShowEmailStatus", "<script language='javascript'>ShowEmailStatus();</script>", false);
    }

    protected void btn_print_send_email_Click(object sender, EventArgs e)
    {
        // Only reopens the status dialog on the client.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ShowEmailStatus", "<script language='javascript'>ShowEmailStatus();</script>", false);
    }

    protected void btn_email_Click(object sender, EventArgs e)
    {
        // Prefills the compose dialog. The subject joins the flex time and offering text, and the
        // body repeats them; for the value-0 entry the body adds a reminder about signing up in
        // time.
        string flexScheduleOffering = lbox_flex_schedules.SelectedItem.Text;
        string offering = "";
        string subject = "";
        string emailText = "";
        if (Convert.ToInt32(lbox_offerings.SelectedValue) > 0)
        {
            offering = lbox_offerings.SelectedItem.Text;

            emailText = flexScheduleOffering + " <br><br>" +
                    offering + "<br><br>";
        }
        else
        {
            offering = "Student Not In An Offering";

            emailText = flexScheduleOffering + " <br><br>" +
                    offering + "<br><br>" +
                    "Remember, you must be signed up for a Flex Time one day before and if you are not signed up when the Flex Time begins, you will be marked absent.";
        }

        subject = flexScheduleOffering + " - " + offering;
        txt_email_subject.Text = subject;
        rad_Text_EmailBody.Content = emailText;

        update_panel_send_email.Update();
    }

    #endregion EmailPanels

    protected void btn_access_save_Click(object sender, EventArgs e)
    {
        // After validation, combines the picked dates and times into the student access start and
        // end and saves them on the selected flex time. Validation requires all four values to be
        // set, so both now defaults are replaced.
        if (ValidateDateTimeAccess())
        {
            string tableName_01 = ct_db.SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");

            int flexScheduleID = Convert.ToInt32(lbox_flex_schedules.SelectedValue);

            DateTime edDateTime = DateTime.Now;
            DateTime dateTime = DateTime.Now;

            DateTime? dStartDate = rad_AccessDateStart.SelectedDate;
            TimeSpan? tStartTime = rad_AccessTimeStart.SelectedTime;

            DateTime? dEndDate = rad_AccessDateEnd.SelectedDate;
            TimeSpan? tEndTime = rad_AccessTimeEnd.SelectedTime;

            if (dStartDate.HasValue)
            {
                // Builds "date hours:minutes:seconds" text and parses it back; a start time of
                // 8:05 gives the date followed by "8:5:0".
                edDateTime = Convert.ToDateTime(dStartDate.Value.ToShortDateString() + " " + tStartTime.Value.Hours.ToString() + ":" + tStartTime.Value.Minutes.ToString() + ":" + tStartTime.Value.Seconds.ToString());
            }
            if (dEndDate.HasValue)
            {
                dateTime = Convert.ToDateTime(dEndDate.Value.ToShortDateString() + " " + tEndTime.Value.Hours.ToString() + ":" + tEndTime.Value.Minutes.ToString() + ":" + tEndTime.Value.Seconds.ToString());
            }

            // ReformatDateTimeForMySQL converts the text of each value into the form placed
            // between quotes in the UPDATE.
            string edDateTimeFormatted = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(edDateTime.ToString());
            string dateTimeFormatted = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(dateTime.ToString());

            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName_01 + " SET StudentAccessStartDate = '" + edDateTimeFormatted + "' , StudentAccessEndDate =  '" + dateTimeFormatted + "' WHERE FlexScheduleID = " + flexScheduleID + ";");
        }
    }

    protected bool ValidateDateTimeAccess()
    {
        // Checks in order that start date, start time, end date and end time are set, that the
        // start date is not after the end date, and, on the same date, that the start time is
        // earlier. The first failure shows an alert, focuses the field and returns false.
        bool validAdd = false;

        DateTime? dStartDate = rad_AccessDateStart.SelectedDate;
        TimeSpan? tStartTime = rad_AccessTimeStart.SelectedTime;

        DateTime? dEndDate = rad_AccessDateEnd.SelectedDate;
        TimeSpan? tEndTime = rad_AccessTimeEnd.SelectedTime;

        if (dStartDate.HasValue)
        {
            if (tStartTime.HasValue)
            {
                validAdd = true;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateDateTimeReportScript", "<script language='javascript'>alert('Please select a valid start time.'); </script>", false);
                rad_AccessTimeStart.Focus();
                return validAdd = false;
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateDateTimeReportScript", "<script language='javascript'>alert('Please select a valid start date.'); </script>", false);
            rad_AccessDateStart.Focus();
            return validAdd = false;
        }

        if (dEndDate.HasValue)
        {
            if (tEndTime.HasValue)
            {
                validAdd = true;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateDateTimeReportScript", "<script language='javascript'>alert('Please select a valid end time.'); </script>", false);
                rad_AccessTimeEnd.Focus();
                return validAdd = false;
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateDateTimeReportScript", "<script language='javascript'>alert('Please select a valid end date.'); </script>", false);
            rad_AccessDateEnd.Focus();
            return validAdd = false;
        }

        // Compares the picked dates only; times are checked only when the dates are equal.
        if (dStartDate > dEndDate)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateStartEndDatesScript", "<script language='javascript'>alert('Start Date must be less than or equal to End Date.'); </script>", false);
            rad_AccessDateStart.Focus();
            return validAdd = false;
        }

        if (dStartDate == dEndDate)
        {
            // On the same day, a start of 10:00 and an end of 09:30 fail, and equal times fail
            // too.
            if (tStartTime >= tEndTime)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateStartEndTimeScript", "<script language='javascript'>alert('Start Time must be less than End Time.'); </script>", false);
                rad_AccessTimeStart.Focus();
                return validAdd = false;
            }
        }

        return validAdd;
    }

    #endregion Protected Members
}
