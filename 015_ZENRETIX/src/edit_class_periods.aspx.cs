/*
 * Lets an authorized user view, export and edit the class periods of a chosen bell schedule in a
 * Telerik RadGrid. On first load the page stores the district time zone in ViewState, fills the
 * bell-schedule list and then binds the periods of the selected schedule; LoadClassPeriods reads
 * both the dropdown and the stored zone, so that order matters. Grid commands arrive in
 * rg_periods_ItemCommand, which sends inserts and updates to rg_class_periods_RowUpdating and
 * deletes to rg_periods_RowDeleting, and each of those paths ends by reloading the grid. Times are
 * kept as separate 24-hour hour and minute columns, turned into 12-hour text for display and
 * export and into TimeSpan values for the time pickers while editing.
 */
using PrireTia;
using GalmeNia;
using TelmeLio;
using ZENRETIXLog;
using ZENRETIXSecurity;
using BririVio;
using NorleTro;
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

public class edit_class_periods : System.Web.UI.Page
{
    protected Panel pnl_nebraska_precertification;
    protected Label Label3;
    protected Panel pnl_main;
    protected Panel pnl_controls;
    protected UpdatePanel update_panel_class_periods;
    /// <summary>
    /// Supplies the period number text for an edited row whose txt_period_number is empty, in
    /// rg_periods_ItemDataBound.
    /// </summary>
    protected HiddenField hdn_max_period;
    protected Button btn_print;
    protected Button btnExport;
    protected Panel pnl_bell_schedule;
    protected Label lbl_bell_schedule;
    protected DropDownList ddl_bell_schedule;
    protected Panel pnl_class_periods;
    /// <summary>
    /// Its value is converted to an integer on each non-insert call to LoadClassPeriods, so it must
    /// hold numeric text at that point.
    /// </summary>
    protected HiddenField hdn_concurrency_grid_row;
    /// <summary>
    /// Grid of class periods; its EditCommandColumn and DeleteCommandColumn are hidden while a row
    /// is being edited or inserted and shown again after save, delete or cancel.
    /// </summary>
    protected RadGrid rg_periods;

    /// <summary>
    /// Kept in ViewState so it survives postbacks; reads as false until something assigns it.
    /// </summary>
    public bool edit_allowed
    {
        get { if (ViewState["edit_allowed"] == null) return false; else return ((bool)ViewState["edit_allowed"]); }
        set { ViewState["edit_allowed"] = value; }
    }

    /// <summary>
    /// PeriodNumber key of the row last chosen for edit or delete, stored as text; reads as "0"
    /// when never set.
    /// </summary>
    public string pRowKey
    {
        get { if (ViewState["pRowKey"] == null) return "0"; else return ((string)ViewState["pRowKey"]); }
        set { ViewState["pRowKey"] = value; }
    }

    /// <summary>
    /// District time zone value used as the target zone of CONVERT_TZ in the period queries; empty
    /// until Page_Load fills it on the first request.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get { string strTmp = (string)ViewState["pDistrictTimeZoneValue"]; if (strTmp == null) return string.Empty; else return strTmp; }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }

    /// <summary>
    /// Display text for the district time zone, read from the same admin row as
    /// pDistrictTimeZoneValue; empty until set.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get { string strTmp = (string)ViewState["pDistrictTimeZoneText"]; if (strTmp == null) return string.Empty; else return strTmp; }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }

    //Page Load procedure
    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes the export button do a full postback even inside the UpdatePanel, so the exported
        // file can be written to the response.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnExport);

        if (!Page.IsPostBack)
        {
            // Access is granted when the user ID is -1 or privilege 2 is held; any other user is
            // redirected before data is loaded.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(2))
            {
                int systemYear = 0;
                string adminInfoTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", systemYear);
                // Only the first row of the admin info table is read for the time zone columns.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + adminInfoTablename + ";");
                pDistrictTimeZoneValue = dt.Rows[0]["TimeZoneValue"].ToString();
                pDistrictTimeZoneText = dt.Rows[0]["TimeZoneText"].ToString();
                // Bell schedules must be bound before LoadClassPeriods, which takes the schedule
                // ID from the dropdown's selected value.
                LoadBellSchedules();

                LoadClassPeriods(false);
            }
            else
                Response.Redirect("~/NotAuth.aspx");
        }
    }

    /// <summary>
    /// Reloads the grid for the newly chosen schedule; the grid is not left in insert mode.
    /// </summary>
    protected void ddl_bell_schedule_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_sender = (DropDownList)sender;
        LoadClassPeriods(false);
    }

    /// <summary>
    /// Fills the bell-schedule dropdown with ScheduleID as value and ScheduleName as text from the
    /// BellSchedules table.
    /// </summary>
    protected void LoadBellSchedules()
    {
        string tablename_dtl = "BellSchedules";

        int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        BririVio.Specs building = BririVio.Lic_Specs.CurrentBuildingSpecs();

        string sql_schedule = "SELECT ScheduleID AS value , ScheduleName AS text FROM " + tablename_dtl + ";";
        DataTable dt_schedule = DataAccess.RunSqlQuerywithDataTable(sql_schedule);
        ddl_bell_schedule.DataTextField = "text";
        ddl_bell_schedule.DataValueField = "value";
        ddl_bell_schedule.DataSource = dt_schedule;
        ddl_bell_schedule.DataBind();

        // With any rows returned, the item at index 1 is selected; with no rows the selection is
        // cleared to -1.
        ddl_bell_schedule.SelectedIndex = (dt_schedule.Rows.Count > 0) ? 1 : -1;
    }

    /// <summary>
    /// Queries the periods of the selected schedule, adds 12-hour StartTime and EndTime text to
    /// each row and binds the grid. With add_row true it also clears edit indexes and hides the
    /// edit and delete columns, so the grid is in insert mode. The UpdatePanel is refreshed in
    /// every case, even when no schedule is selected.
    /// </summary>
    protected void LoadClassPeriods(bool add_row)
    {
        string tablename_dtl = "ClassPeriods";

        int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        BririVio.Specs building = BririVio.Lic_Specs.CurrentBuildingSpecs();

        string ScheduleID = ddl_bell_schedule.SelectedValue;
        long schedule_id_value;
        // The selected value is round-tripped through long.TryParse, so only a numeric ID reaches
        // the SQL; anything else becomes empty and the grid is not rebound.
        ScheduleID = long.TryParse(ScheduleID, out schedule_id_value) ? schedule_id_value.ToString() : "";

        if (ScheduleID != "")
        {
            string globalTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
            // StartTime and EndTime are selected as empty strings only to create the columns that
            // the loops below fill. UpdateDate is moved from the configured system default zone to
            // the district zone and returned as text.
            string sql_class_period = "SELECT ScheduleID" +
                                        " , PeriodNumber" +
                                        " , PeriodName" +
                                        " , ClassPeriodTypeDescriptor" +
                                        " , '' AS StartTime" +
                                        " , StartTimeHour" +
                                        " , StartTimeMinute" +
                                        " , '' AS EndTime" +
                                        " , EndTimeHour" +
                                        " , EndTimeMinute" +
                                        " , UpdateUsername" +
                                        " , DATE_FORMAT(CONVERT_TZ(UpdateDate, '" + globalTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate"+
                                        " FROM " + tablename_dtl + 
                                        " WHERE ScheduleID = " + ScheduleID +
                                        " ORDER BY PeriodNumber" +
                                        ";";
            DataTable dt_class_period = DataAccess.RunSqlQuerywithDataTable(sql_class_period);

            GetNumPeriods();

            // Column 5 is hidden unless the current building's lic_StateRpting flag equals 1.
            if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting != 1)
                rg_periods.Columns[5].Visible = false;

            // The two branches build the same time text; they differ only in how the grid is set
            // up after binding.
            if (add_row == true)
            {
                for (int i = 0; i < dt_class_period.Rows.Count; i++)
                {
                    string start_minutes = dt_class_period.Rows[i]["StartTimeMinute"].ToString();
                    int start_hour = Convert.ToInt32(dt_class_period.Rows[i]["StartTimeHour"]);
                    // Converts a 24-hour hour to a 12-hour one: 13 gives 1, and both 0 and 12 give
                    // 0, which the next line turns into 12.
                    int start_hour_12_display = start_hour % 12;
                    if (start_hour_12_display == 0)
                        start_hour_12_display = 12;
                    string start_ampm_display = (start_hour >= 12) ? "PM" : "AM";
                    // Example: hour 13 and minute "5" give "01:05 PM"; hour 0 and minute "30" give
                    // "12:30 AM".
                    dt_class_period.Rows[i]["StartTime"] = start_hour_12_display.ToString().PadLeft(2, '0') + ":" + start_minutes.PadLeft(2, '0') + " " + start_ampm_display;

                    string end_minutes = dt_class_period.Rows[i]["EndTimeMinute"].ToString();
                    int end_hour = Convert.ToInt32(dt_class_period.Rows[i]["EndTimeHour"]);
                    int end_hour_12_display = end_hour % 12;
                    if (end_hour_12_display == 0)
                        end_hour_12_display = 12;
                    string end_ampm_display = (end_hour >= 12) ? "PM" : "AM";
                    dt_class_period.Rows[i]["EndTime"] = end_hour_12_display.ToString().PadLeft(2, '0') + ":" + end_minutes.PadLeft(2, '0') + " " + end_ampm_display;
                }
                // Marks the filled-in time columns as unchanged before binding.
                dt_class_period.AcceptChanges();

                rg_periods.DataSource = dt_class_period;
                rg_periods.DataBind();

                // Clears any row edit state so that only the insert form is open.
                rg_periods.EditIndexes.Clear();
                rg_periods.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_periods.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_periods.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_periods.MasterTableView.Rebind();
            }
            else
            {
                // Same 12-hour conversion as the insert branch, for ordinary display.
                for (int i = 0; i < dt_class_period.Rows.Count; i++)
                {
                    string start_minutes = dt_class_period.Rows[i]["StartTimeMinute"].ToString();
                    int start_hour = Convert.ToInt32(dt_class_period.Rows[i]["StartTimeHour"]);
                    int start_hour_12_display = start_hour % 12;
                    if (start_hour_12_display == 0)
                        start_hour_12_display = 12;
                    string start_ampm_display = (start_hour >= 12) ? "PM" : "AM";
                    dt_class_period.Rows[i]["StartTime"] = start_hour_12_display.ToString().PadLeft(2, '0') + ":" + start_minutes.PadLeft(2, '0') + " " + start_ampm_display;

                    string end_minutes = dt_class_period.Rows[i]["EndTimeMinute"].ToString();
                    int end_hour = Convert.ToInt32(dt_class_period.Rows[i]["EndTimeHour"]);
                    int end_hour_12_display = end_hour % 12;
                    if (end_hour_12_display == 0)
                        end_hour_12_display = 12;
                    string end_ampm_display = (end_hour >= 12) ? "PM" : "AM";
                    dt_class_period.Rows[i]["EndTime"] = end_hour_12_display.ToString().PadLeft(2, '0') + ":" + end_minutes.PadLeft(2, '0') + " " + end_ampm_display;
                }
                dt_class_period.AcceptChanges();

                rg_periods.DataSource = dt_class_period;
                rg_periods.DataBind();

                int new_row = Convert.ToInt32(hdn_concurrency_grid_row.Value);
            }
        }

        update_panel_class_periods.Update();
    }

    /// <summary>
    /// Reads SchoolPeriods from the first row of the current admin info table and returns it as an
    /// integer.
    /// </summary>
    protected int GetNumPeriods()
    {
        int maxPeriod = 0;

        string adminTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + adminTablename + ";");
        maxPeriod = Convert.ToInt32(dt.Rows[0]["SchoolPeriods"]);

        return maxPeriod;
    }

    /// <summary>
    /// Exports the periods of every bell schedule, not only the selected one, as a comma-delimited
    /// file named class_periods.csv. The file name, delimiter, data table and header row count are
    /// placed in Session before ExportFile_To_Text is called.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        Session["ExportFileName"] = "class_periods.csv";
        Session["ExportFileDelimiter"] = ",";

        int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string tablename_dtl = "ClassPeriods";
        string tablename_dtl_bell = "BellSchedules";

        string globalTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        // The LEFT JOIN keeps periods whose ScheduleID has no BellSchedules row; their
        // ScheduleName is null. Rows are sorted by schedule name, then period number.
        string sql_class_period = "SELECT cp.ScheduleID" +
                                    " , bs.ScheduleName" +  
                                    " , cp.PeriodNumber" +
                                    " , cp.PeriodName" +
                                    " , cp.ClassPeriodTypeDescriptor" +
                                    " , '' AS StartTime" +
                                    " , cp.StartTimeHour" +
                                    " , cp.StartTimeMinute" +
                                    " , '' AS EndTime" +
                                    " , cp.EndTimeHour" +
                                    " , cp.EndTimeMinute" +
                                    " , cp.UpdateUsername" +
                                    " , DATE_FORMAT(CONVERT_TZ(cp.UpdateDate, '" + globalTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate" +
                                    " FROM " + tablename_dtl + 
                                    " cp LEFT JOIN " + tablename_dtl_bell + " bs" +
                                    " ON bs.ScheduleID = cp.ScheduleID" +
                                    " ORDER BY bs.ScheduleName, cp.PeriodNumber;";
        DataTable dt_classperiod = DataAccess.RunSqlQuerywithDataTable(sql_class_period);

        for (int i = 0; i < dt_classperiod.Rows.Count; i++)
        {
            string start_hour = dt_classperiod.Rows[i]["StartTimeHour"].ToString();
            string start_minutes = dt_classperiod.Rows[i]["StartTimeMinute"].ToString();
            int start_hour_real = Convert.ToInt32(start_hour);
            // Same 24-hour to 12-hour conversion as on the grid: hour 12 with minute "0" gives
            // "12:00 PM".
            int start_hour_12_display = start_hour_real % 12;
            if (start_hour_12_display == 0)
                start_hour_12_display = 12;
            string start_ampm_display = (start_hour_real >= 12) ? "PM" : "AM";
            string start_time_display = start_hour_12_display.ToString().PadLeft(2, '0') + ":" + start_minutes.PadLeft(2, '0') + " " + start_ampm_display;
            dt_classperiod.Rows[i]["StartTime"] = start_time_display;

            string end_hour = dt_classperiod.Rows[i]["EndTimeHour"].ToString();
            string end_minutes = dt_classperiod.Rows[i]["EndTimeMinute"].ToString();
            int end_hour_real = Convert.ToInt32(end_hour);
            int end_hour_12_display = end_hour_real % 12;
            if (end_hour_12_display == 0)
                end_hour_12_display = 12;
            string end_ampm_display = (end_hour_real >= 12) ? "PM" : "AM";
            string end_time_display = end_hour_12_display.ToString().PadLeft(2, '0') + ":" + end_minutes.PadLeft(2, '0') + " " + end_ampm_display;
            dt_classperiod.Rows[i]["EndTime"] = end_time_display;
        }

        Session["ExportFileDataTable"] = dt_classperiod;
        Session["ExportFileHeaderRowCount"] = "0";

        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Dispatches grid commands by name. Each branch sets how the grid looks afterward, showing or
    /// hiding the edit and delete columns and the add-new button. Only the Update branch does not
    /// reload the grid here, because rg_class_periods_RowUpdating reloads or cancels on its own.
    /// </summary>
    protected void rg_periods_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("InitInsert"))
        {
            // Reloads in insert mode and hides the add-new button so that a second insert form
            // cannot be opened.
            LoadClassPeriods(true);

            rg_periods.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rg_periods.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_periods.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rg_periods.MasterTableView.TableLayout = GridTableLayout.Auto;
            rg_periods.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The grid is rebound first so the clicked row's ItemIndex refers to fresh data before
            // that row is put into edit mode.
            LoadClassPeriods(false);

            rg_periods.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_periods.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rg_periods.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            rg_periods.MasterTableView.TableLayout = GridTableLayout.Auto;
            // Remembers the edited row's PeriodNumber data key in ViewState.
            pRowKey = ((Hashtable)rg_periods.MasterTableView.DataKeyValues[e.Item.ItemIndex])["PeriodNumber"].ToString();
            rg_periods.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Delete"))
        {
            // The PeriodNumber data key of the clicked row identifies the period to delete within
            // the selected schedule.
            pRowKey = ((Hashtable)rg_periods.MasterTableView.DataKeyValues[e.Item.ItemIndex])["PeriodNumber"].ToString();
            rg_periods_RowDeleting(pRowKey);

            LoadClassPeriods(false);

            rg_periods.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_periods.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rg_periods.MasterTableView.TableLayout = GridTableLayout.Auto;
            rg_periods.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            // Validates and saves the row; a validation failure fires the Cancel command, which
            // runs the Cancel branch below.
            rg_class_periods_RowUpdating(e, e.Item);

            rg_periods.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadClassPeriods(false);

            rg_periods.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_periods.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rg_periods.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rg_periods.MasterTableView.TableLayout = GridTableLayout.Auto;
            rg_periods.MasterTableView.Rebind();
        }
    }

    /// <summary>
    /// Deletes one period of the selected schedule by ScheduleId and PeriodNumber, then reloads the
    /// grid. When either value fails to parse as a number, it returns without deleting or
    /// reloading.
    /// </summary>
    protected void rg_periods_RowDeleting(string period_number)
    {
        int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string tablename_dtl = "ClassPeriods";

        string ScheduleID = ddl_bell_schedule.SelectedValue;

        long schedule_id_value;
        int period_number_value;
        if (!long.TryParse(ScheduleID, out schedule_id_value) || !int.TryParse(period_number, out period_number_value))
            return;
        // Both values are replaced with their parsed numeric text, so only digits (and a sign) are
        // put into the DELETE statement.
        ScheduleID = schedule_id_value.ToString();
        period_number = period_number_value.ToString();

        DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename_dtl + " WHERE ScheduleId = " + ScheduleID + " AND PeriodNumber = " + period_number + ";");
        LoadClassPeriods(false);
    }

    /// <summary>
    /// Accepts a value only if it exactly matches, case-sensitively, the "value" column of a row in
    /// the class period type list; the list is loaded again on each call.
    /// </summary>
    private static bool IsClassPeriodType(string value)
    {
        foreach (DataRow row in Student.LoadClassPeriodTypes_RalvoBex_MN().Rows)
        {
            if (row["value"].ToString() == value)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Builds the choices for the period number dropdown: for each building, SchoolPeriods is read
    /// from that building's admin table, and the largest value found sets the range. Rows run from
    /// 0 up to and including that maximum, so a largest value of 8 gives nine entries "0" to "8".
    /// With no buildings, or no admin rows, only "0" is produced.
    /// </summary>
    protected DataTable LoadPeriodNumbers()
    {
        DataTable dtTmp = new DataTable();
        
        string tablename = SqlTableDefinitions.GetAYearTablename("static_buildings");
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT BuildingNumber, IFNULL(DbBuildingNumber, BuildingNumber) AS DbBuildingNumber FROM " + tablename + ";");
        int dt_cnt = dt.Rows.Count;

        DataColumn col = new DataColumn();
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "text";
        dtTmp.Columns.Add(col);
        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "value";
        dtTmp.Columns.Add(col);

        int maxPeriod = 0;

        if (dt_cnt > 0)
        {
            for (int i = 0; i < dt_cnt; i++)
            {
                // DbBuildingNumber falls back to BuildingNumber through IFNULL in the query, so
                // each row has a number to name the admin table.
                int buildingNumber = Convert.ToInt16(dt.Rows[i]["DbBuildingNumber"]);               
                string adminTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", buildingNumber);

                DataTable dt_admin = DataAccess.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + adminTablename + ";");
                if (dt_admin.Rows.Count > 0)
                {
                    int schoolPeriods = Convert.ToInt16(dt_admin.Rows[0]["SchoolPeriods"]);
                    if (schoolPeriods > maxPeriod)
                        maxPeriod = schoolPeriods;
                }
            }
        }

        for (int i = 0; i <= maxPeriod; i++)
        {
            DataRow dr_tmp = dtTmp.NewRow();
            dr_tmp["text"] = i.ToString();
            dr_tmp["value"] = i.ToString();
            dtTmp.Rows.Add(dr_tmp);
        }

        return dtTmp;
    }

    /// <summary>
    /// Prepares a row in edit or insert mode: fills the period number and period type dropdowns and
    /// sets both time pickers from the hidden hour and minute text boxes. Empty hour and minute
    /// boxes, as on a new row, default to 7 and 0, so both pickers start at 07:00 AM.
    /// </summary>
    protected void rg_periods_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            GridEditableItem editedItem = (GridEditableItem)e.Item;
            TextBox txt_period_number = (TextBox)editedItem.FindControl("txt_period_number");

            // An empty period number, as on the insert form, takes the value of hdn_max_period.
            if (txt_period_number.Text == "")
                txt_period_number.Text = hdn_max_period.Value;

            DataTable dt_period_numbers = LoadPeriodNumbers();
            DropDownList ddl_period_number = (DropDownList)editedItem.FindControl("ddl_period_number");
            ddl_period_number.DataTextField = "text";
            ddl_period_number.DataValueField = "value";
            ddl_period_number.DataSource = dt_period_numbers;
            ddl_period_number.DataBind();
            // Selects the existing period number; the dropdown range comes from LoadPeriodNumbers.
            ddl_period_number.SelectedValue = txt_period_number.Text;

            DataTable dt_class_period_types = Student.LoadClassPeriodTypes_RalvoBex_MN();
            DropDownList ddl_class_period_type = (DropDownList)editedItem.FindControl("ddl_class_period_type");
            ddl_class_period_type.DataTextField = "text";
            ddl_class_period_type.DataValueField = "value";
            ddl_class_period_type.DataSource = dt_class_period_types;
            ddl_class_period_type.DataBind();

            TextBox txt_class_period_type = (TextBox)editedItem.FindControl("txt_class_period_type");
            // The period type dropdown is set from the row's current descriptor held in
            // txt_class_period_type.
            ddl_class_period_type.SelectedValue = txt_class_period_type.Text;

            TextBox txt_start_hour = (TextBox)editedItem.FindControl("txt_start_hour");
            TextBox txt_start_minute = (TextBox)editedItem.FindControl("txt_start_minute");
            RadTimePicker rad_StartTime = (RadTimePicker)editedItem.FindControl("rad_StartTime");

            if (txt_start_hour.Text == "")
                txt_start_hour.Text = "7";
            if (txt_start_minute.Text == "")
                txt_start_minute.Text = "0";

            int inputHour24_start = Convert.ToInt32(txt_start_hour.Text);
            int inputHour12_start_display = inputHour24_start % 12;
            if (inputHour12_start_display == 0)
                inputHour12_start_display = 12;
            string ampm_start = (inputHour24_start >= 12) ? "PM" : "AM";

            // The 24-hour hour is written as 12-hour text and parsed back, so the picker receives
            // the same time: hour 15 and minute 30 become "03:30 PM", then a TimeSpan of 15:30:00.
            DateTime dt_start = Convert.ToDateTime(inputHour12_start_display.ToString().PadLeft(2, '0') + ":" + txt_start_minute.Text.PadLeft(2, '0') + " " + ampm_start);
            TimeSpan ts_start = new TimeSpan(dt_start.Hour, dt_start.Minute, dt_start.Second);
            rad_StartTime.SelectedTime = ts_start;

            TextBox txt_end_hour = (TextBox)editedItem.FindControl("txt_end_hour");
            TextBox txt_end_minute = (TextBox)editedItem.FindControl("txt_end_minute");
            RadTimePicker rad_EndTime = (RadTimePicker)editedItem.FindControl("rad_EndTime");

            if (txt_end_hour.Text == "")
                txt_end_hour.Text = "7";
            if (txt_end_minute.Text == "")
                txt_end_minute.Text = "0";

            int inputHour24_end = Convert.ToInt32(txt_end_hour.Text);
            int inputHour12_end_display = inputHour24_end % 12;
            if (inputHour12_end_display == 0)
                inputHour12_end_display = 12;
            string ampm_end = (inputHour24_end >= 12) ? "PM" : "AM";

            // Same round trip for the end time; the defaults give 07:00:00.
            DateTime dt_end = Convert.ToDateTime(inputHour12_end_display.ToString().PadLeft(2, '0') + ":" + txt_end_minute.Text.PadLeft(2, '0') + " " + ampm_end);
            TimeSpan ts_end = new TimeSpan(dt_end.Hour, dt_end.Minute, dt_end.Second);
            rad_EndTime.SelectedTime = ts_end;
        }
    }

    /// <summary>
    /// Validates an edited or new row and writes it to ClassPeriods. Schedule ID and period number
    /// must parse as numbers and the period type must be in the type list, or it returns without
    /// saving. It then requires the end time not to be before the start time and the period number
    /// and name to be unused by other rows. An existing row is updated only if its UpdateDate text
    /// still matches the one shown in the row, otherwise nothing is saved and the grid is reloaded.
    /// </summary>
    protected void rg_class_periods_RowUpdating(GridCommandEventArgs Event, GridItem itemRow)
    {
        string tablename_dtl = "ClassPeriods";

        int rowIndex = itemRow.RowIndex;
        string currUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        TextBox txt_update_date_master = (TextBox)itemRow.FindControl("txt_update_date_master");

        string ScheduleID = ddl_bell_schedule.SelectedValue;
        string old_period_number = ((TextBox)itemRow.FindControl("txt_period_number")).Text;
        // Period number and name go through StringCleaner before use; the number is parsed again
        // just below.
        string period_number = Common_thread_safe.StringCleaner(((DropDownList)itemRow.FindControl("ddl_period_number")).SelectedValue);
        string period_name = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_period_name")).Text);
        string class_period_type = ((DropDownList)itemRow.FindControl("ddl_class_period_type")).SelectedValue;

        long schedule_id_value;
        int period_number_value;
        // The type value is not cleaned, but it is only used when it equals one of the known type
        // values.
        if (!long.TryParse(ScheduleID, out schedule_id_value) || !int.TryParse(period_number, out period_number_value) || !IsClassPeriodType(class_period_type))
            return;
        ScheduleID = schedule_id_value.ToString();
        period_number = period_number_value.ToString();

        TimeSpan? startDateTest = ((RadTimePicker)itemRow.FindControl("rad_StartTime")).SelectedTime;
        int start_hour = startDateTest.Value.Hours;
        int start_minute = startDateTest.Value.Minutes;

        TimeSpan? endDateTest = ((RadTimePicker)itemRow.FindControl("rad_EndTime")).SelectedTime;
        int end_hour = endDateTest.Value.Hours;
        int end_minute = endDateTest.Value.Minutes;

        // Check for End Date after or equal to the Start Date
        bool valid_data_fields = true;
        // Compares hour first and then minute: start 9:30 with end 9:15 is rejected, while equal
        // start and end times pass.
        if ((start_hour > end_hour) ||
             ((start_hour == end_hour) && (start_minute > end_minute)))
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "uniqueScript", "<script language='javascript'>alert('End Time is prior to Start Time.'); </script>", false);
            // Fires the Cancel command so rg_periods_ItemCommand reloads the grid and brings back
            // the edit, delete and add-new controls.
            itemRow.FireCommandEvent("Cancel", "");
            valid_data_fields = false;
        }
        else
        {
            // Checks the period number and name against the data keys of every other grid row. A
            // match in any row blocks the save; the loop keeps running, and because each alert
            // uses the key "uniqueScript", only one alert is registered per response.
            foreach (GridDataItem item in rg_periods.Items)
            {
                if (item.ItemIndex != itemRow.ItemIndex)
                {
                    string check_period_number = (item.GetDataKeyValue("PeriodNumber")).ToString();
                    string check_period_name = (string)item.GetDataKeyValue("PeriodName");

                    if ((check_period_number == period_number) || (check_period_name == period_name))
                    {
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "uniqueScript", "<script language='javascript'>alert('Class Period Definitions Already Exist with the same period name or values.'); </script>", false);
                        itemRow.FireCommandEvent("Cancel", "");
                        valid_data_fields = false;
                    }
                }
            }
        }

        if (valid_data_fields == true)
        {
            // A row with a non-negative ItemIndex is treated as an existing period and updated;
            // any other index is treated as the insert form.
            if (itemRow.ItemIndex >= 0)
            {
                int old_period_number_value;
                // The period number that was shown before editing is used to find the stored row;
                // non-numeric text becomes the literal NULL in the SQL.
                old_period_number = int.TryParse(old_period_number, out old_period_number_value) ? old_period_number_value.ToString() : "NULL";

                string update_date_new = txt_update_date_master.Text;
                // Reads the stored UpdateDate with the same DATE_FORMAT pattern the grid uses, so
                // it can be compared as text with the value shown in the edited row.
                string sql_date_stamp = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tablename_dtl +
                                        " WHERE ScheduleID = " + ScheduleID +
                                        " AND PeriodNumber = " + old_period_number +
                                        ";";
                DataTable dt_date_stamp = DataAccess.RunSqlQuerywithDataTable(sql_date_stamp);
                string update_date_old = dt_date_stamp.Rows[0]["UpdateDate"].ToString();

                // Equal text means the row looks unchanged since it was loaded. The UPDATE then
                // sets UpdateDate to NOW(), so a later save of the same period from an older page
                // sees a different value.
                if (update_date_new == update_date_old)
                {
                    // Matches on the old period number so the period number itself can be changed
                    // in the same statement.
                    string update_sql = "UPDATE " + tablename_dtl +
                                        " SET PeriodName = '" + period_name + "'" +
                                        " , PeriodNumber = " + period_number +
                                        " , ClassPeriodTypeDescriptor = '" + class_period_type + "'" +
                                        " , StartTimeHour = " + start_hour.ToString() +
                                        " , StartTimeMinute = " + start_minute.ToString() +
                                        " , EndTimeHour = " + end_hour.ToString() +
                                        " , EndTimeMinute = " + end_minute.ToString() +
                                        " , UpdateUsername = '" + Common_thread_safe.StringCleaner(currUserName) + "'" +
                                        ", UpdateDate = NOW() "+
                                        " WHERE ScheduleId = " + ScheduleID +
                                        " AND PeriodNumber = " + old_period_number +
                                        ";";


                    DataAccess.RunNonQueryTransaction(update_sql);
                }
                else
                {
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The Class Periods have been updated by another user. Please Refresh this page to verify you wish to continue editing'); </script>", false);
                    // Marks the row red and reloads the grid, returning before the reload at the
                    // end of the method.
                    itemRow.BackColor = System.Drawing.Color.Red;
                    LoadClassPeriods(false);
                    rg_periods.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_periods.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_periods.MasterTableView.Rebind();
                    rg_periods.MasterTableView.TableLayout = GridTableLayout.Auto;
                    return;
                }

            }
            else
            {
                // New rows take the selected schedule, the cleaned period fields, the picker hours
                // and minutes, the cleaned current user name and NOW() as UpdateDate.
                string insert_sql = "INSERT INTO " + tablename_dtl + " ( ScheduleID , PeriodNumber , PeriodName , ClassPeriodTypeDescriptor , StartTimeHour , StartTimeMinute , EndTimeHour , EndTimeMinute , UpdateUsername , UpdateDate ) " +
                                    "VALUES (" + ScheduleID +
                                    ", " + period_number +
                                    ", '" + period_name + "'" +
                                    ", '" + class_period_type + "'" +
                                    ", " + start_hour.ToString() +
                                    ", " + start_minute.ToString() +
                                    ", " + end_hour.ToString() +
                                    ", " + end_minute.ToString() +
                                    ", '" + Common_thread_safe.StringCleaner(currUserName) + "', NOW()" +
                                    ");";

                DataAccess.RunNonQueryTransaction(insert_sql);
            }

            // After a successful insert or update the grid is reloaded and the edit and delete
            // columns are shown again.
            LoadClassPeriods(false);

            rg_periods.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_periods.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rg_periods.MasterTableView.Rebind();
            rg_periods.MasterTableView.TableLayout = GridTableLayout.Auto;
        }
    }
}
