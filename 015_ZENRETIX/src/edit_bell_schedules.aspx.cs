/*
 * Lists, adds, renames, deletes and exports the rows of the BellSchedules table through a Telerik
 * RadGrid that sits inside an UpdatePanel. Grid commands arrive at rg_schedules_ItemCommand, which
 * sends them to the delete or save routine or only changes the grid's display state; every path
 * then calls LoadBellSchedules to requery and rebind. The edit and delete columns are hidden while
 * a row is being added or edited and shown again after a save, delete or cancel. ViewState carries
 * the selected schedule key between postbacks, and the Session carries the school year, the
 * current user and the export settings.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using PrireTia;
using ZENRETIX_Initialization_Routines;
using Telerik.Web.UI;
using TelmeLio;
using GalmeNia;

public partial class edit_bell_schedules : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);

        if (!Page.IsPostBack)
        {
            // Only users whose ID is not -1 are checked; if such a user lacks the table-management
            // privilege, the page redirects before any data loads.
            if ((CurrentUserSettings.GetCurrentUserSettings().UserID != -1) && (CurrentUserSettings.GetCurrentUserPriv(PrireTia.SystemFunctions.System_ManageGeneralTableDataTables) == false))
            {
                Response.Redirect("~/NotAuth.aspx");
            }

            // The grid is loaded only on the first request; on postbacks each command handler
            // reloads it.
            LoadBellSchedules(false);
        }
    }

    /// <summary>
    /// Stored in ViewState so it survives postbacks, and reads as false until something sets it.
    /// </summary>
    public bool edit_allowed
    {
        set { ViewState["edit_allowed"] = value; }
        get
        {
            if (ViewState["edit_allowed"] == null) { return false; }
            return (Boolean)ViewState["edit_allowed"];
        }
    }


    /// <summary>
    /// Holds the ScheduleID of the row last chosen for Edit or Delete, and reads as "0" until one
    /// is chosen.
    /// </summary>
    public String pRowKey
    {
        set { ViewState["pRowKey"] = value; }
        get
        {
            if (ViewState["pRowKey"] == null) { return "0"; }
            else { return (String)ViewState["pRowKey"]; }
        }
    }


    //====================================================
    // Bell Schedules
    protected void LoadBellSchedules(Boolean add_row)
    
    {
        short pYearAsOfThisFallAsTwoDigits;
        string sqlStmt;

        DataTable dt;

        pYearAsOfThisFallAsTwoDigits = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        short pSchoolDbBuildingSelectedIndex = Lic_Specs.CurrentBuildingSpecs();

        var tablename = "BellSchedules";
        
        // PeriodsDefined is returned as an empty string, so the grid has a column to bind without
        // any per-row count. The dates are formatted as month/day/year plus time text, so the grid
        // shows them as they are.
        sqlStmt = "SELECT ScheduleID, ScheduleName, '' AS PeriodsDefined, UpdateUsername, DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate  FROM " + tablename + ";";

        dt = DataAccess.RunSqlQuerywithDataTable(sqlStmt);
        Int32 Num_Class_Periods = GetNumPeriods();
        // With add_row true the grid opens for a new record. Clearing EditIndexes makes sure no
        // existing row is still in edit mode while the insert row is shown, and hiding the edit
        // and delete columns stops other row commands in the meantime.
        if (add_row == true)
        {           
            rg_schedules.DataSource = dt;
            rg_schedules.DataBind();

            rg_schedules.EditIndexes.Clear();

            rg_schedules.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_schedules.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

            rg_schedules.MasterTableView.TableLayout = GridTableLayout.Auto;
            rg_schedules.MasterTableView.Rebind();

        }
        else
        {
            rg_schedules.DataSource = dt;
            rg_schedules.DataBind();

            Int32 concurrencyRowId = Convert.ToInt32(hdn_concurrency_grid_row.Value);

        }
        // Both branches end here, so the partial-postback region is refreshed whether or not a row
        // is being added.
        update_panel_bell_schedules.Update();
    }

    
    /// <summary>
    /// Returns SchoolPeriods from the first row of the year-and-building SysInfo_AdminInfo table.
    /// If that table has no rows, Rows[0] throws.
    /// </summary>
    protected Int32 GetNumPeriods()
    {
        var YearAndBuildingNumTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        var sqlStmt = "SELECT SchoolPeriods FROM " + YearAndBuildingNumTableName + ";";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlStmt);

        return Convert.ToInt32(dt.Rows[0]["SchoolPeriods"]);
    }

    //Write Records out to a text file (CSV File)
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // These Session entries pass the file name, delimiter, data and header count to
        // Common.ExportFile_To_Text, so they must all be set before it is called.
        Session["ExportFileName"] = "bell_schedules.csv";
        Session["ExportFileDelimiter"] = ",";

        //Get table Name
        var Year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var tablename = "BellSchedules";

        // Unlike the grid query, the export is limited to rows whose YearAsOfFall equals the
        // session year.
        var sqlStmt = "SELECT " +
                            "  ScheduleID " +
                            ", ScheduleName " +
                            ", UpdateUsername " +
                            ", UpdateDate " +

                            " FROM " + tablename + " WHERE YearAsOfFall = " + Year + "; ";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlStmt);

        Session["ExportFileDataTable"] = dt;
        Session["ExportFileHeaderRowCount"] = "0"; 
        Common.ExportFile_To_Text();
    }




    /// <summary>
    /// Each command name is tested separately, and at most one of them matches a given event.
    /// </summary>
    protected void rg_schedules_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("InitInsert")) {  
            // Reloads in add mode. The add button and the row command columns are then hidden, so
            // only the new row can be acted on until Update or Cancel.
            LoadBellSchedules(true);
                        
            rg_schedules.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rg_schedules.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_schedules.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            
            
            rg_schedules.MasterTableView.TableLayout = GridTableLayout.Auto;
            rg_schedules.MasterTableView.Rebind();
        }
        
        if (e.CommandName.ToString().Equals("Edit")) {
            LoadBellSchedules(false);

            rg_schedules.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_schedules.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            
            // The row is put into edit mode after the data is rebound, and pRowKey is taken from
            // the grid's DataKeyValues. This needs ScheduleID to be one of the MasterTableView's
            // data key names.
            rg_schedules.MasterTableView.Items[e.Item.ItemIndex].Edit = true; 
            rg_schedules.MasterTableView.TableLayout = GridTableLayout.Auto;
            rg_schedules.MasterTableView.Rebind();

            pRowKey = rg_schedules.MasterTableView.DataKeyValues[e.Item.ItemIndex]["ScheduleID"].ToString();
        }

        if (e.CommandName.ToString().Equals("Delete")) {
            // The key is captured before the delete routine runs, because that routine reloads the
            // grid.
            pRowKey = rg_schedules.MasterTableView.DataKeyValues[e.Item.ItemIndex]["ScheduleID"].ToString();

            // May stop early with a browser alert if the schedule is still in use. The grid is
            // reloaded and its columns restored either way.
            rg_schedules_RowDeleting(pRowKey);
            LoadBellSchedules(false);

            rg_schedules.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_schedules.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            
            rg_schedules.MasterTableView.TableLayout = GridTableLayout.Auto;
            rg_schedules.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Update")) {
            // The save routine rebinds the grid and shows the edit and delete columns again; only
            // the add button is restored here.
            gv_bell_schedules_RowUpdating(e, e.Item);

            rg_schedules.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
        }

        if (e.CommandName.ToString().Equals("Cancel")) {
            LoadBellSchedules(false);

            rg_schedules.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_schedules.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

            rg_schedules.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

            rg_schedules.MasterTableView.TableLayout = GridTableLayout.Auto;
            rg_schedules.MasterTableView.Rebind();
        }
    }
    

    protected void rg_schedules_RowDeleting(String schedule_id)
    {
        string sqlStmt;

        short schoolYear;
        short dbBuildingNumber;
        string BuildingsTableName;

        DataTable dt2;

        schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        var tablename = "BellSchedules";
        var tablename2 = "ClassPeriods";
        
        //* Checks CourseSection Table for all DBs and Years to see if they have
        //* the ScheduleId selected in use.
        //*
        //*  Can not delete that Schedule if it is being used in 
        //*  a CourseSection record.
        
        int loopYear, Counter;
        // Scans each school year from 2009 through 2026 that has data. A schedule referenced by
        // any building's CourseSections table in any of those years blocks the delete.
        for (loopYear = 2009; loopYear <= 2026; loopYear++)
        {
            if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(loopYear)))
            {
                //* First, Get All Buildings
                string yearAsOfThisFallAsTwoDigits = string.Format("{0:00}{1:00}", loopYear % 100, (loopYear + 1) % 100);

                BuildingsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearAsOfThisFallAsTwoDigits);

               // IFNULL falls back to BuildingNumber when DbBuildingNumber is null, so each
               // building still maps to a CourseSections table name.
               sqlStmt = "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber , b.BuildingName " +
                                                " FROM " + BuildingsTableName + " b;";

                DataTable BuildingsDataTable = DataAccess.RunSqlQuerywithDataTable(sqlStmt);

                //* Loops thru all the buildings, checking for the ScheduleId in
                //* the Course Section table for each.
                if (BuildingsDataTable.Rows.Count > 0)
                {
                    for (Counter = 0; Counter < BuildingsDataTable.Rows.Count; Counter++)
                    {
                        dbBuildingNumber = Convert.ToInt16(BuildingsDataTable.Rows[Counter]["DbBuildingNumber"]);
                        var yearAndBuildingNumTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearAsOfThisFallAsTwoDigits, dbBuildingNumber);

                        // Years or buildings without a CourseSections table are skipped rather
                        // than queried.
                        if (SqlGenericFunctions.TableExists(yearAndBuildingNumTableName))
                        {
                            sqlStmt = "SELECT BellScheduleId " +
                                               " FROM " + yearAndBuildingNumTableName + " " +
                                           " WHERE BellScheduleId = " + schedule_id + ";";

                            DataTable CountDataTable = DataAccess.RunSqlQuerywithDataTable(sqlStmt);

                            if (CountDataTable.Rows.Count > 0)
                            {
                                // Stops at the first match and names the year in the alert. For
                                // example, a match in loopYear 2015 reports the 2015-2016 school
                                // year.
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteBellScheduleInUse", "<script language='javascript'>" + "alert('You cannot delete this bell schedule because there are course sections in the " + loopYear + "-" + (loopYear + 1) + " school year using this bell schedule. '); </script>", false);
                                return;
                            }
                        }
                    }
                }
            }
        }

        //* Checks Class Periods to see if any records have the Schedule in use.
        //*
        //*  Can not delete that Schedule if it is being used in 
        //*  a class period record.
        
        sqlStmt = "SELECT ScheduleId " +
                            " FROM " + tablename2 + " " +
                        " WHERE ScheduleId = " + schedule_id + ";";

        dt2 = DataAccess.RunSqlQuerywithDataTable(sqlStmt);

        // The second guard means ClassPeriods rows for this schedule must be removed elsewhere
        // before the schedule itself can be deleted.
        if (dt2.Rows.Count > 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteBellSchedulePeriodsExist", "<script language='javascript'>" + "alert('To delete this bell schedule you must first delete all class periods defined for it on Attendance > Bell Schedule and Class Periods > Edit Class Periods.'); </script>", false);
            return;
        }

        sqlStmt = "DELETE FROM " + tablename + " " +
                        " WHERE ScheduleId = " + schedule_id + ";";

        DataAccess.RunNonQueryTransaction(sqlStmt);

        // Runs only when both in-use checks found nothing.
        LoadBellSchedules(false);
    }

    
    protected void rg_schedules_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // Edit mode is tested first because a GridDataItem is also a GridEditableItem, so an item
        // in edit mode would otherwise reach the second branch.
        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            GridEditableItem editMode = (GridEditableItem)e.Item;
        }
        else if(e.Item is GridDataItem)
        {
            GridDataItem dataItem = (GridDataItem)e.Item;
        }
    }

    
    /// <summary>
    /// Saves the edited or inserted row. The code treats an item with a non-negative ItemIndex as
    /// an existing row to update, and any other item as the insert row.
    /// </summary>
    protected void gv_bell_schedules_RowUpdating(GridCommandEventArgs Event,  GridItem itemRow)
    {
        string sqlStmt;
      
        string DateTimeStamp;

        short recordNumToAdd;

        string the_user_id;
        string bell_schedule_ID;
        string bell_schedule_name;

        // Expects the Session to hold the CurrentUserSettings object under currUserObject; its
        // UserName is written as the updater.
        the_user_id = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        var tablename = "BellSchedules";

        int rowIndex = itemRow.RowIndex;

        //Capture the changed data from the columns
        bell_schedule_name = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_bell_schedule_name")).Text);
        bell_schedule_ID = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_bell_schedule_id")).Text);

        if (itemRow.ItemIndex >= 0)
        {
            int parsedScheduleId;
            // An ID that does not parse as an integer becomes 0, so the SQL below always gets a
            // number.
            if (!Int32.TryParse(bell_schedule_ID, out parsedScheduleId))
            {
                parsedScheduleId = 0;
            }
            bell_schedule_ID = parsedScheduleId.ToString();

            sqlStmt = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tablename + " WHERE ScheduleID = " + bell_schedule_ID + ";";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlStmt);

            // Reads the row's current UpdateDate. If no row has this ScheduleID, Rows[0] throws
            // and the UPDATE is not reached.
            DateTimeStamp = dt.Rows[0]["UpdateDate"].ToString();

            sqlStmt = "UPDATE " + tablename + " SET " +
                            " ScheduleName = '" + bell_schedule_name + "' " +
                            ", UpdateUsername = '" + Common_thread_safe.StringCleaner(the_user_id) + "' " +
                            ", UpdateDate = Now() " +

                          " WHERE ScheduleID = " + bell_schedule_ID + ";";

             DataAccess.RunNonQueryTransaction(sqlStmt);            
        }
        else
        {
            //*We add brand new records to the table

            //Find the highest ScheduleID
            //*This is used for the counter to track the new ID.

            recordNumToAdd = 0;

            sqlStmt = "SELECT " +
                                " max(ScheduleID) as MaxScheduleID " +
                                " FROM " + tablename + ";";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlStmt);

            // On an empty table MAX returns NULL, which becomes an empty string, so recordNumToAdd
            // stays 0 and the new ID is 1. If the highest existing ID is 7, the new ID is 8.
            if ((dt.Rows.Count == 1) && (!string.IsNullOrEmpty(dt.Rows[0]["MaxScheduleID"].ToString())))
            {
                recordNumToAdd = Convert.ToInt16(dt.Rows[0]["MaxScheduleID"].ToString());
            }

            recordNumToAdd = (short)(recordNumToAdd + 1);

            //  Save the data to the specified record
            //* We set the initial record here.

            sqlStmt = "INSERT INTO " + tablename + " " +
                        "( " +
                            "  ScheduleID " +
                            ", ScheduleName " +
                            ", UpdateUsername " +
                            ", UpdateDate " +
                          ") VALUES (" + recordNumToAdd + ", " +
                            "'" + bell_schedule_name + "', " +
                            "'" + Common_thread_safe.StringCleaner(the_user_id) + "', " +
                            "NOW()" +
                        ");";

            DataAccess.RunNonQueryTransaction(sqlStmt);
        }

        // After either branch the grid is requeried and the row command columns hidden during
        // editing are shown again.
        LoadBellSchedules(false);

        rg_schedules.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        rg_schedules.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
        
        rg_schedules.MasterTableView.Rebind();
        rg_schedules.MasterTableView.TableLayout = GridTableLayout.Auto;
    }
}
