/*
 * Shows a list of email, call and text log entries for a chosen date range and message type, in a
 * Telerik grid and a repeater, and loads each row's detail text on demand. Page_Load fills both
 * date boxes with today's date on the first request and calls LoadRecords. LoadRecords runs
 * GetTheRecords, stores the row count in a hidden field and binds both controls; the refresh
 * button and the list controls rerun the same path. GetTheRecords builds one MySQL UNION query
 * from the date boxes and message-type list, then drops rows by SendLocation according to the
 * current user's privilege values. Footer handlers read the count from the hidden field, so it
 * must be set before binding. Expanding a grid row fetches that row's LogDetails bytes by
 * AutoSequenceID and writes them into the row's detail div.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using AjaxControlToolkit;
using Telerik.Web.UI;
using Telerik.Web.UI.GridExcelBuilder;
using GalmeNia;
using System.Web.Security;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Text;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;



public partial class external_comm_detail_log : System.Web.UI.Page
{
    #region Global Variables
    /// <summary>
    /// Today's date as month/day/year text, set by the constructor and copied into both date boxes
    /// on the first request.
    /// </summary>
    public string todays_date;
    #endregion Global Variables


    /// <summary>
    /// Constructor.  Sets Today's Date as M/D/YYYY.
    /// </summary>
    public external_comm_detail_log()
    {
        // Built from the server clock without zero padding, so month 3, day 7 gives "3/7/"
        // followed by the four-digit year; ASP.NET creates a new page object for each request, so
        // the value is computed for every request.
        todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    }   // Close constructor external_comm_detail_log().


    #region Page Events

    /// <summary>
    /// Page Load Event.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the initial request; on postbacks the date boxes keep what the user typed,
        // and only the event handlers below reload the data.
        if (!IsPostBack)
        {
            txt_date_from.Text = todays_date;
            txt_date_to.Text = todays_date;

            // The onclick handler returns the result of the client ValidateTransDates function,
            // given the client IDs of both date boxes; a false return from onclick cancels the
            // postback, so btn_refresh_Click runs only when that function returns a true value.
            btn_refresh.Attributes.Add("onclick", "return ValidateTransDates('" + txt_date_from.ClientID.ToString() + "', '" + txt_date_to.ClientID.ToString() + "');");

            // Binds the grid and repeater for the default range of today through today.
            LoadRecords();
        }   // Close if(!IsPostBack).

    }   // Close method Page_Load().

    #endregion Page Events



    #region Helper Methods

    /// <summary>
    /// Gets A Listing of Logs.
    /// </summary>
    /// 
    /// <returns>A Listing of Logs.</returns>
    protected DataTable GetTheRecords()
    {
        // Both halves of the UNION and GetLogDetailRecord read this same table.
        string table_with_prefix = "ExternalCommunicationDetailLog";

        // Raw user text; it is passed through Common_thread_safe.ReformatDateForMySQL, a null
        // result is replaced by an empty string, and the value is escaped before it enters the
        // SQL.
        string date_from = txt_date_from.Text;
        string date_to = txt_date_to.Text;

        //--------------------
        // Get Message Type.
        //--------------------
        string selected_message_type = ddl_message_type.SelectedValue;
        // Each non-empty clause starts with AND so it can follow the date conditions of both
        // SELECTs; "0" and any unexpected value add no filter, so all three types come back.
        string selected_message_type_criteria_clause = "";

        switch (selected_message_type)
        {
            case "0":   // All
                selected_message_type_criteria_clause = "";
                break;
            case "1":   // Email
                selected_message_type_criteria_clause = "AND MessageType = 1";
                break;
            case "2":   // Call Phone
                selected_message_type_criteria_clause = "AND MessageType = 2";
                break;
            case "3":   // Send Text
                selected_message_type_criteria_clause = "AND MessageType = 3";
                break;
            default:   // All
                selected_message_type_criteria_clause = "";
                break;
        }   // Close switch() selected_message_type.

        // The first SELECT takes rows whose SendDateTime date falls in the range, the second rows
        // whose QueuedDateTime date does. UNION removes identical rows: a row with a SendDateTime
        // that matches both halves gets SendDateTime as its SortDateTime in each half, so it
        // appears once. A row with a null SendDateTime can match only the second half, where
        // IFNULL sorts it by QueuedDateTime. DATE_FORMAT zero-pads month and day and leaves the
        // 12-hour hour unpadded, so 09:05 prints as 9:05AM. Codes with no WHEN branch, such as 25
        // to 27, get a NULL description.
        DataTable dt_Data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT AutoSequenceID , " +
            "MessageType , " +
            "(CASE   WHEN MessageType = 1 THEN 'Email' " +
            "   WHEN MessageType = 2 THEN 'Call' " +
            "   WHEN MessageType = 3 THEN 'Text' " +
            "  END) AS MessageTypeDescription , " +
            "BuildingNumber , " +
            "SchoolYear , " +
            "LogDetails , " +
            "SendLocation , " +
            "(CASE   WHEN SendLocation = 1 THEN 'Activities (Office)' " +
            "     WHEN SendLocation = 2 THEN 'AdminOptions (Office)' " +
            "     WHEN SendLocation = 3 THEN 'Attendance (Office)' " +
            "     WHEN SendLocation = 4 THEN 'BackgroundAlerts' " +
            "     WHEN SendLocation = 5 THEN 'Communication (Office)' " +
            "     WHEN SendLocation = 6 THEN 'Discipline (Office)' " +
            "     WHEN SendLocation = 7 THEN 'Grades (Office)' " +
            "     WHEN SendLocation = 8 THEN 'Health (Office)' " +
            "     WHEN SendLocation = 9 THEN 'Lunch (Office)' " +
            "     WHEN SendLocation = 10 THEN 'MessageCenter (Office)' " +
            "     WHEN SendLocation = 11 THEN 'OnlinePayments (Office)' " +
            "     WHEN SendLocation = 12 THEN 'OnlineSettings (Office)' " +
            "     WHEN SendLocation = 13 THEN 'PeriodAttendance (Office)' " +
            "     WHEN SendLocation = 14 THEN 'Schedules (Office)' " +
            "     WHEN SendLocation = 15 THEN 'StandardsBenchmarks (Office)' " +
            "     WHEN SendLocation = 16 THEN 'StateReporting (Office)' " +
            "     WHEN SendLocation = 17 THEN 'TuitionFees (Office)' " +
            "     WHEN SendLocation = 18 THEN 'ProgressReports (Teacher)' " +
            "     WHEN SendLocation = 19 THEN 'SendEmail (Teacher)' " +
            "     WHEN SendLocation = 20 THEN 'MessageCenter (Mobile)' " +
            "     WHEN SendLocation = 21 THEN 'Admin Dashboard (Office)' " +
             "     WHEN SendLocation = 22 THEN 'Scheduled Report (Office)' " +
             "     WHEN SendLocation = 23 THEN 'Student Registration (Parent)' " +
             "     WHEN SendLocation = 24 THEN 'MessageCenter (Teacher)' " +
             "     WHEN SendLocation = 28 THEN 'Parent Teacher Conference (Teacher)' " +
             "     WHEN SendLocation = 29 THEN 'Community Messenger' " +
            "   END) AS SendLocationDescription , " +
            "SendUserName , " +
            "DATE_FORMAT(SendDateTime, '%m/%d/%Y %l:%i%p') AS SendDateTime , " +
            "DATE_FORMAT(QueuedDateTime, '%m/%d/%Y %l:%i%p') AS QueuedDateTime , " +
            "SendDateTime AS SortDateTime " +
            "FROM " + table_with_prefix + " " +
            "WHERE DATE(SendDateTime) >= '" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(date_from) ?? "") + "' " +
            "AND DATE(SendDateTime) <= '" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(date_to) ?? "") + "' " +
            selected_message_type_criteria_clause + " " +
            "UNION " +
            "SELECT AutoSequenceID , " +
            "MessageType , " +
            "(CASE   WHEN MessageType = 1 THEN 'Email' " +
            "   WHEN MessageType = 2 THEN 'Call' " +
            "   WHEN MessageType = 3 THEN 'Text' " +
            "  END) AS MessageTypeDescription , " +
            "BuildingNumber , " +
            "SchoolYear , " +
            "LogDetails , " +
            "SendLocation , " +
            "(CASE   WHEN SendLocation = 1 THEN 'Activities (Office)' " +
            "     WHEN SendLocation = 2 THEN 'AdminOptions (Office)' " +
            "     WHEN SendLocation = 3 THEN 'Attendance (Office)' " +
            "     WHEN SendLocation = 4 THEN 'BackgroundAlerts' " +
            "     WHEN SendLocation = 5 THEN 'Communication (Office)' " +
            "     WHEN SendLocation = 6 THEN 'Discipline (Office)' " +
            "     WHEN SendLocation = 7 THEN 'Grades (Office)' " +
            "     WHEN SendLocation = 8 THEN 'Health (Office)' " +
            "     WHEN SendLocation = 9 THEN 'Lunch (Office)' " +
            "     WHEN SendLocation = 10 THEN 'MessageCenter (Office)' " +
            "     WHEN SendLocation = 11 THEN 'OnlinePayments (Office)' " +
            "     WHEN SendLocation = 12 THEN 'OnlineSettings (Office)' " +
            "     WHEN SendLocation = 13 THEN 'PeriodAttendance (Office)' " +
            "     WHEN SendLocation = 14 THEN 'Schedules (Office)' " +
            "     WHEN SendLocation = 15 THEN 'StandardsBenchmarks (Office)' " +
            "     WHEN SendLocation = 16 THEN 'StateReporting (Office)' " +
            "     WHEN SendLocation = 17 THEN 'TuitionFees (Office)' " +
            "     WHEN SendLocation = 18 THEN 'ProgressReports (Teacher)' " +
            "     WHEN SendLocation = 19 THEN 'SendEmail (Teacher)' " +
            "     WHEN SendLocation = 20 THEN 'MessageCenter (Mobile)' " +
            "     WHEN SendLocation = 21 THEN 'Admin Dashboard (Office)' " +
             "     WHEN SendLocation = 22 THEN 'Scheduled Report (Office)' " +
             "     WHEN SendLocation = 23 THEN 'Student Registration (Parent)' " +
             "     WHEN SendLocation = 24 THEN 'MessageCenter (Teacher)' " +
             "     WHEN SendLocation = 28 THEN 'Parent Teacher Conference (Teacher)' " +
             "     WHEN SendLocation = 29 THEN 'Community Messenger' " +
            "   END) AS SendLocationDescription , " +
            "SendUserName , " +
            "DATE_FORMAT(SendDateTime, '%m/%d/%Y %l:%i%p') AS SendDateTime , " +
            "DATE_FORMAT(QueuedDateTime, '%m/%d/%Y %l:%i%p') AS QueuedDateTime  , " +
            "IFNULL(SendDateTime, QueuedDateTime) AS SortDateTime " +
            "FROM " + table_with_prefix + " " +
            "WHERE DATE(QueuedDateTime) >= '" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(date_from) ?? "") + "' " +
            "AND DATE(QueuedDateTime) <= '" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(date_to) ?? "") + "' " +
            selected_message_type_criteria_clause + " " +
            "ORDER BY SortDateTime DESC;");

        //--------------------------
        // Exclude Privileges.
        //--------------------------
        for (int record_counter = 0; record_counter < dt_Data.Rows.Count; record_counter++)
        {
            // Convert.ToInt32 throws on a NULL SendLocation, so each row needs a value here.
            // Inside this switch, continue and break both move on to the next row; a row that is
            // kept is simply left unchanged.
            switch (Convert.ToInt32(dt_Data.Rows[record_counter]["SendLocation"]))
            {
                case 1:     // Activities
                    {
                        // The row is removed only when AdministratorPriv and ActivitiesPriv both
                        // equal 3; any other combination keeps it. Cases 3, 5 to 10, 13 to 17 and
                        // 20 follow the same pattern with their own privilege field.
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().ActivitiesPriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 2:     // Admin Options
                    {
                        // The test here is AdministratorPriv equal to 3 together with a UserID
                        // other than -1; cases 4, 11, 12, 18, 19, 21 and 22 use the same test. For
                        // example, a user with AdministratorPriv 3 and UserID 5 loses these rows,
                        // while UserID -1 keeps them.
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 3:     // Attendance
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().AttendancePriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 4:     // Background/System
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 5:     // Communication
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().CommunicationPriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 6:     // Discipline
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 7:     // Grades
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().GradesPriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 8:     // Health
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().HealthPriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 9:     // Lunch
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().LunchPriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 10:     // Message Center
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().MessageCenterPriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 11:     // OnlinePayments
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 12:     // OnlineSettings
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 13:     // PeriodAttendance
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().PeriodAttendancePriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 14:     // Schedules
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 15:     // StandardsBenchmarks
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().StandardsPriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 16:     // StateReporting
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().StateRptPriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 17:     // TuitionFees
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().FeePriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 18:     // ProgressReports (Teacher)
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 19:     // SendEmail (Teacher)
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 20:     // MessageCenter (Mobile)
                    {
                        // Uses MessageCenterPriv, the same field as case 10, so office and mobile
                        // message center rows are governed by one privilege.
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().MessageCenterPriv != 3)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 21:     // Admin Dashboard (Office)
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 22:     // Scheduled Report (Office)
                    {
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().UserID == -1)
                            continue;
                        else
                            dt_Data.Rows[record_counter].Delete();
                    }
                    break;
                case 23:     // Student Registration (Parent)
                    {
                        // Written in the reverse order from the other cases but with the same
                        // effect as the UserID tests: delete when AdministratorPriv is 3 and
                        // UserID is not -1, otherwise keep.
                        if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 3 && CurrentUserSettings.GetCurrentUserSettings().UserID != -1)
                            dt_Data.Rows[record_counter].Delete();
                        else
                            continue;
                    }
                    break;
                // Locations without a case, including 24, 28 and 29, are kept for every user.
                default:
                    break;
            }   // Close switch(SendLocation).

        }   // Close for() record_counter.

        // Rows flagged by Delete are gone from the table once this runs. The returned table, the
        // count in LoadRecords and the exports therefore hold only the rows that passed the
        // privilege checks.
        dt_Data.AcceptChanges();

        return dt_Data;

    }   // Close method GetTheRecords().


    /// <summary>
    /// Gets the Log Details of One Record.
    /// </summary>
    /// 
    /// <returns>The Log Details of One Record.</returns>
    protected DataTable GetLogDetailRecord(int auto_sequence_id)
    {
        string table_with_prefix = "ExternalCommunicationDetailLog";

        // auto_sequence_id is an int, so the concatenation always produces a numeric literal; an
        // id with no matching row gives an empty table.
        DataTable dt_Data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT AutoSequenceID , " +
            "LogDetails " +
            "FROM " + table_with_prefix + " " +
            "WHERE AutoSequenceID = " + auto_sequence_id + ";");

        return dt_Data;

    }   // Close method GetLogDetailRecord().
    protected void LoadRecords()
    {
        // Each call reruns the full query and the privilege filter; nothing is cached between
        // postbacks.
        DataTable dt_Data = GetTheRecords();

        // Set before either DataBind so the grid and repeater footer handlers, which copy this
        // value, show the count for the table being bound.
        hdn_total_records.Value = dt_Data.Rows.Count.ToString();

        rg_detail_logs.DataSource = dt_Data;
        rg_detail_logs.DataBind(); // Must rebind after changing the DataSource of the grid.

        // The repeater gets the same filtered table as the grid.
        rpt_records.DataSource = dt_Data;
        rpt_records.DataBind();

        // Sends the refreshed content of update_panel_data back to the browser during an
        // asynchronous postback.
        update_panel_data.Update();

    }   // Close method LoadRecords().
    #endregion Helper Methods



    #region Radcontrol Events


    #region Buttons

    /// <summary>
    /// Refresh.  Full refresh of data on page.
    /// </summary>
    protected void btn_refresh_Click(object sender, EventArgs e)
    {
        // Reruns the query with the current date boxes and message type. It is reached only after
        // the client date check attached in Page_Load lets the postback through.
        LoadRecords();

    }   // Close method btn_refresh_Click().


    /// <summary>
    /// When User Changes the Message Type Selection in the Search Criteria.  Loads the Corresponding Matches in the Dataset.
    /// </summary>
    protected void ddl_message_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected value becomes the AND clause built in GetTheRecords.
        LoadRecords();

    }   // Close method ddl_message_type_SelectedIndexChanged().


    /// <summary>
    /// When User Changes the Building Selection in the Search Criteria.  Reloads the Dataset.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reloads through the same LoadRecords path as the refresh button.
        LoadRecords();

    }   // Close method ddl_building_SelectedIndexChanged().
    #endregion Buttons


    #region RadGrid Events

    #region RadGrid Edit Events
    /// <summary>
    /// PreRender Event.
    /// </summary>
    protected void rg_detail_logs_PreRender(object sender, EventArgs e)
    {

    }   // Close method rg_detail_logs_PreRender().


    /// <summary>
    /// Item Command Event.  This is tied to the grid commands.
    /// </summary>
    protected void rg_detail_logs_ItemCommand(object sender, GridCommandEventArgs e)
    {
        #region Excel
        // LoadRecords binds the grid directly, then Rebind makes the grid pull data again through
        // rg_detail_logs_NeedDataSource, so the query runs twice before the export.
        if (e.CommandName == "ExportToExcel")
        {
            // Must rebind a 2nd time to the datasource here.
            LoadRecords();
            rg_detail_logs.MasterTableView.Rebind();

            rg_detail_logs.ExportSettings.ExportOnlyData = true;
            // IgnorePaging exports every row of the table rather than only the page on screen, and
            // ExportOnlyData limits the file to the data.
            rg_detail_logs.ExportSettings.IgnorePaging = true;
            rg_detail_logs.ExportSettings.OpenInNewWindow = true;
            rg_detail_logs.ExportSettings.UseItemStyles = true;

            rg_detail_logs.MasterTableView.ExportToExcel();
        }
        #endregion Excel


        #region PDF
        // Same sequence as the Excel branch, except that item styles are turned off.
        if (e.CommandName == "ExportToPdf")
        {
            // Must rebind a 2nd time to the datasource here.
            LoadRecords();
            rg_detail_logs.MasterTableView.Rebind();

            rg_detail_logs.ExportSettings.ExportOnlyData = true;
            rg_detail_logs.ExportSettings.IgnorePaging = true;
            rg_detail_logs.ExportSettings.OpenInNewWindow = true;

            // Force False or Details Grid Details Will Not Export.
            rg_detail_logs.ExportSettings.UseItemStyles = false;

            rg_detail_logs.MasterTableView.ExportToPdf();
        }
        #endregion PDF



        #region Expand/Collapse
        // The handler treats Expanded as the state before this click. A collapsed row (Expanded
        // false) is about to open, so its InnerContainer is made visible and its details are
        // fetched only in that case. An expanded row is about to close, so its container is
        // hidden.
        if (e.CommandName == "ExpandCollapse")
        {
            var item = e.Item as GridDataItem;
            if (item != null)
            {
                item.ChildItem.FindControl("InnerContainer").Visible = !item.Expanded;

                if (item.Expanded == false)
                {
                    Label lbl_auto_sequence_id = (Label)item.ChildItem.FindControl("lbl_auto_sequence_id");

                    if (lbl_auto_sequence_id != null)
                    {
                        // The label holds the row's AutoSequenceID; text that is not a number
                        // would make Convert.ToInt32 throw.
                        int auto_sequence_id = Convert.ToInt32(lbl_auto_sequence_id.Text);

                        // Assumes a row with that id still exists, since an empty result would
                        // make Rows[0] throw. The LogDetails value is cast to a byte array, so the
                        // column must come back as binary data.
                        byte[] CompressedEncryptedFormattedTemplate = (byte[])(GetLogDetailRecord(auto_sequence_id).Rows[0]["LogDetails"]);
                        // Each byte is read as one ISO-8859-1 character, re-encoded as UTF-8 and
                        // then decoded as UTF-8, so the string ends up with one character per
                        // original byte, of the same value. For example, byte 0xE9 becomes é by
                        // way of the UTF-8 pair C3 A9. No other decoding step is applied.
                        CompressedEncryptedFormattedTemplate = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, CompressedEncryptedFormattedTemplate);
                        string final_formatted_template = Encoding.UTF8.GetString(CompressedEncryptedFormattedTemplate);

                        HtmlGenericControl div_details = (HtmlGenericControl)item.ChildItem.FindControl("div_details");
                        // The text is assigned as inner HTML, so the browser renders any markup in
                        // it instead of showing it as text.
                        div_details.InnerHtml = final_formatted_template.ToString();

                    }
                }

            }
        }
        #endregion Expand/Collapse

    }   // Close method rg_detail_logs_ItemCommand().


    /// <summary>
    /// Item Created Event.  Allows for Visual Changes to the Grid Layout.
    /// </summary>
    protected void rg_detail_logs_ItemCreated(object sender, GridItemEventArgs e)
    {

        // Nested view items are rebuilt on postbacks. Copying the parent row's Expanded flag keeps
        // the detail containers of collapsed rows hidden and those of open rows shown. The cast
        // assumes the parent item is a GridDataItem.
        if (e.Item is GridNestedViewItem)
            e.Item.FindControl("InnerContainer").Visible = ((GridDataItem)((GridNestedViewItem)e.Item).ParentItem).Expanded;

    }   // Close method rg_detail_logs_ItemCreated().


    /// <summary>
    /// Item Data Bound Event.  Allows for Area of Customization After the Data in the Grid Is Bound.
    /// </summary>
    protected void rg_detail_logs_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // Only the footer carries lbl_total_records. It shows the count LoadRecords stored in the
        // hidden field, which excludes rows removed by the privilege checks.
        if (e.Item is GridFooterItem)
        {
            GridFooterItem grd_footer_item = (GridFooterItem)e.Item;

            Label lbl_total_records = (Label)grd_footer_item.FindControl("lbl_total_records");

            lbl_total_records.Text = hdn_total_records.Value;
        }

    }   // Close method rg_detail_logs_ItemDataBound().

    #endregion RadGrid Edit Events


    #region RadGrid Format Events
    /// <summary>
    /// Need Datasource Event.  Allows for Selecting Specific Datasources at Different Event Times In Page Life Cycle.
    /// </summary>
    protected void rg_detail_logs_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // The grid calls this when it needs data, for example after Rebind in the export path. It
        // reruns the query but leaves hdn_total_records unchanged, so the footer keeps the count
        // from the last LoadRecords.
        DataTable dt_Data = GetTheRecords();

        rg_detail_logs.DataSource = dt_Data;

    }   // Close method rg_detail_logs_NeedDataSource().

    #endregion RadGrid Format Events


    #endregion RadGrid Events


    #region Repeater Events

    /// <summary>
    /// Item Data Bound Event.  Sets the Total Record Count in the Footer.
    /// </summary>
    protected void rpt_records_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rt = (Repeater)sender;

        // Header and item rows pass through unchanged; only the footer gets the count from the
        // hidden field.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            Label lbl_total_records = (Label)e.Item.FindControl("lbl_total_records");

            lbl_total_records.Text = hdn_total_records.Value;

            // Refreshes the panel so the updated footer count reaches the browser on an
            // asynchronous postback.
            update_panel_data.Update();
        }   // Close  if(e.Item.ItemType == ListItemType.Footer).

    }   // Close method rpt_records_ItemDataBound().

    #endregion Repeater Events


    #endregion Radcontrol Events

}   // Close class external_comm_detail_log.
