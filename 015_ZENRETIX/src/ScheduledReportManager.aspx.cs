/*
 * Administrator page that lists the current building's scheduled report jobs in a Telerik grid and
 * lets one row at a time be edited or deleted. LoadScheduledCommunication queries TaskManager,
 * adds one row with ID "-1" for the attendance notification when not logged into the district,
 * builds display date and time columns, and binds the grid inside up_main. ItemCommand routes
 * Edit, Delete, Update and Cancel. Deletes and updates branch on the "-1" ID to write either the
 * year-and-building notification table or TaskManager. ItemDataBound sets icons and chooses the
 * edit controls from the bound ReportType and ReportInterval text.
 */
using GalmeNia;
using TelmeLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class ScheduledReportManager : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The access check and the first load run only on the initial request; on postbacks the
        // grid is reloaded by the command handlers instead.
        if (!Page.IsPostBack)
        {
            // Only AdministratorPriv exactly 1 passes; Response.Redirect(url) ends the response,
            // so the grid is not loaded for anyone else.
            if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 1)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            LoadScheduledCommunication();
        }
    }

    /// <summary>
    /// LoadScheduledCommunications()
    /// Program loads all scheduled communications that occur for a building.
    /// </summary>
    protected void LoadScheduledCommunication()
    {
        // ReportID 1 to 5 become label text and ReportInterval 1 or 2 become Daily or Weekly;
        // other values give NULL. ItemDataBound compares these labels, so any text change here
        // must be made there too. LastRunDate is selected twice so the UNION branch can supply its
        // date and time from different columns.
        string sql = @"SELECT AutoSequenceID, (CASE WHEN ReportID = " + (short) 1 + @" THEN 'Period Attendance For Day' WHEN ReportID = " + (short) 2 + @" THEN 'Attendance For Day' WHEN ReportID = " + (short) 3 + @" THEN 'Lunch Low Balance Notices' WHEN ReportID = " + (short) 4 + @" THEN 'AtRisk Alerts' WHEN ReportID = " + (short) 5 + @" THEN 'Student List' END) AS ReportType, UpdateUsername, UpdateDate, EmailAddress AS Recipient, LastRunDate AS ScheduledDateTMP, LastRunDate AS ScheduledTimeTMP, (CASE WHEN ReportInterval = 1 THEN 'Daily' WHEN ReportInterval = 2 THEN 'Weekly' END) AS ReportInterval FROM TaskManager WHERE BuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + @" ";

        /** 
         * The attendance notification is only listed when logged into a building,
         * it is read from the building's messagecenter_attend_notification table
         * */
        if (Lic_Specs.LoggedIntoDistrict())
        {
            // A district login only ends the statement, so no attendance notification row is
            // listed.
            sql += @" ; ";
        }
        else
        {
            // The row gets AutoSequenceID '-1', which RowDeleting and RowUpdating use to target
            // the notification table. Its columns must match the first SELECT in count and order
            // for the UNION.
            sql += @"UNION SELECT '-1' AS AutoSequenceID, 'Attendance Notification' AS ReportType,'N/A' AS UpdateUsername, 'N/A' AS UpdateDate, ReportEmail AS Recipient, LastSentDate AS ScheduledDateTMP, SendTime AS ScheduledTimeTMP, 'Daily' AS ReportInterval FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("messagecenter_attend_notification") + @"  ; ";
        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        // Text columns are added after the query so the formatted values can be bound while the
        // raw TMP columns stay unchanged.
        dt.Columns.Add("ScheduledDate", typeof(string));
        dt.Columns.Add("ScheduledTime", typeof(string));

        // Each row keeps only the date part for ScheduledDate (MM/dd/yyyy) and only the time of
        // day for ScheduledTime. For example, 14:05 is added to today and formatted as "02:05 PM".
        // A NULL in either TMP column makes Convert.ToDateTime throw.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            //Scheduled date
            dt.Rows[i]["ScheduledDate"] = Convert.ToDateTime(dt.Rows[i]["ScheduledDateTMP"]).Date.ToString("MM/dd/yyyy");

            //Scheduled time
            dt.Rows[i]["ScheduledTime"] = DateTime.Today.Add(Convert.ToDateTime(dt.Rows[i]["ScheduledTimeTMP"]).TimeOfDay).ToString("hh:mm tt");
        }

        rg_scheduledCommunication.DataSource = dt;
        rg_scheduledCommunication.DataBind();

        // The update panel is refreshed explicitly so the rebound grid is sent back on the partial
        // postback.
        up_main.Update();
    }

    /// <summary>
    /// Handles grid data event up commands - 
    /// Usually fires when LinkButtons are clicked in grid
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void rg_scheduledCommunication_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
        // Edit reloads the data so Items exist, hides both command columns so no other row can be
        // edited or deleted meanwhile, marks the clicked item by ItemIndex and rebinds.
        // ItemDataBound then sets up the edit template.
        if (e.CommandName.ToString().Equals("Edit"))
        {
            //Loads the grid
            LoadScheduledCommunication();

            //Hides the edit and delete icon
            rg_scheduledCommunication.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rg_scheduledCommunication.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

            //Puts the row into edit mode
            rg_scheduledCommunication.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            rg_scheduledCommunication.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
            rg_scheduledCommunication.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Delete"))
        {
            // The ID comes from the grid's DataKeyValues for the clicked row, so AutoSequenceID
            // must be one of the table view's data keys.
            rg_scheduledCommunication_RowDeleting(((System.Collections.Hashtable)rg_scheduledCommunication.MasterTableView.DataKeyValues[e.Item.ItemIndex])["AutoSequenceID"].ToString());

            //Shows the edit and delete icon
            rg_scheduledCommunication.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_scheduledCommunication.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

            rg_scheduledCommunication.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
            rg_scheduledCommunication.MasterTableView.Rebind();
        }

        // RowUpdating saves the row and restores the command columns; the reload then shows the
        // stored values.
        if (e.CommandName.ToString().Equals("Update"))
        {
            rg_scheduledCommunication_RowUpdating(e, (Telerik.Web.UI.GridItem) e.Item);
            LoadScheduledCommunication();
        }

        // Cancel discards edits by reloading from the database and showing both command columns
        // again.
        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadScheduledCommunication();

            //Shows the edit and delete icon
            rg_scheduledCommunication.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_scheduledCommunication.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

            rg_scheduledCommunication.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
            rg_scheduledCommunication.MasterTableView.Rebind();
        }
    }

    /// <summary>
    /// Deletes the rows based on the autoID.  
    /// Program checks if the autoID is "-1".  The autoID=-1 is automatically given to the data source table 
    /// that is the attendance notification report.  
    /// The reason for this is because the table messagecenter_attend_notification only houses one row of data.
    /// </summary>
    /// <param name="autoID"></param>
    protected void rg_scheduledCommunication_RowDeleting(string autoID)
    {
        //autoID -1 is given to the attendance notification printout scheduler - this scheduler is not in the taskmanager table
        if (autoID == "-1")
        {
            // Every row of the year-and-building notification table is deleted, so the "-1" row
            // disappears on reload.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + SqlTableDefinitions.GetYearAndBuildingNumTablename("messagecenter_attend_notification") + @";");
        }
        else
        {
            long autoSequenceID;
            // An ID that does not parse as a number runs no SQL, but the alert and the reload
            // below still happen.
            if (long.TryParse(autoID, out autoSequenceID))
            {
                string sql = @"DELETE FROM TaskManager WHERE AutoSequenceID = " + autoSequenceID + ";"; 

                //Execute SQL
                DataAccess.RunNonQueryTransaction(sql);
            }
        }


        // The alert is registered for the partial postback before the grid is reloaded.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteScheduledReport", "<script language='javascript'>alert('Success. The Scheduled Report has been deleted.'); </script>", false);

        LoadScheduledCommunication();
    }

    /// <summary>
    /// Updates the rows based on the autoID.  
    /// Program checks if the autoID is "-1".  The autoID=-1 is automatically given to the data source table 
    /// that is the attendance notification report.  
    /// The reason for this is because the table messagecenter_attend_notification only houses one row of data.
    /// </summary>
    /// <param name="Event"></param>
    /// <param name="itemRow"></param>
    protected void rg_scheduledCommunication_RowUpdating(Telerik.Web.UI.GridCommandEventArgs Event, Telerik.Web.UI.GridItem itemRow)
    {
        // Both time pickers are looked up, but each branch below reads only the one that
        // ItemDataBound made visible for this report type.
        Telerik.Web.UI.RadDatePicker rad_scheduledDate = (Telerik.Web.UI.RadDatePicker) itemRow.FindControl("rad_scheduledDate");
        Telerik.Web.UI.RadTimePicker rad_scheduledTime = (Telerik.Web.UI.RadTimePicker) itemRow.FindControl("rad_scheduledTime");
        Telerik.Web.UI.RadTimePicker rad_scheduledTimeAttendanceNotification = (Telerik.Web.UI.RadTimePicker) itemRow.FindControl("rad_scheduledTimeAttendanceNotification");

        DropDownList ddl_interval = (DropDownList)itemRow.FindControl("ddl_interval");
        HiddenField hdn_ID = (HiddenField)itemRow.FindControl("hdn_ID");

        // Only items with a non-negative index are saved; otherwise only the column restore below
        // runs.
        if (itemRow.ItemIndex >= 0)
        {
            // Both branches need a date; if it is missing, sql stays empty and the error alert is
            // shown.
            DateTime? dateValue = rad_scheduledDate.SelectedDate;
            string sql = "";
            
            // hdn_ID holds the row's AutoSequenceID, which is "-1" for the attendance notification
            // row.
            if(hdn_ID.Value.Equals("-1"))
            { 
                TimeSpan? timeValue = rad_scheduledTimeAttendanceNotification.SelectedTime;

                if (dateValue.HasValue == true && timeValue.HasValue == true)
                {
                    // Today's date is joined with the picker's unpadded hours, minutes and
                    // seconds, so 07:05 becomes "<today> 7:5:0". Only the time matters, because
                    // the list reads SendTime back as a time of day.
                    string convertedTime = DateTime.Now.ToShortDateString() + " " + timeValue.Value.Hours + ":" + timeValue.Value.Minutes + ":" + timeValue.Value.Seconds;

                    convertedTime = Common_thread_safe.ReformatDateTimeForMySQL(convertedTime);

                    // The round trip through the short date string sets the chosen date to
                    // midnight before it is stored as LastSentDate.
                    DateTime convertedDate = Convert.ToDateTime(dateValue.Value.ToShortDateString());
                    
                    string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("messagecenter_attend_notification");

                    // The other fields of the existing row are read so they can be written back;
                    // Rows[0] below needs the table to already hold a row.
                    DataTable dtEntry = DataAccess.RunSqlQuerywithDataTable(@"SELECT IsEnabled, ReportEmail, excused_unexcused, Message FROM " + tablename + @" ; ");

                    // The delete and insert run as one batch, so the table keeps a single row with
                    // the new SendTime and LastSentDate. IsEnabled is written unquoted and the
                    // text fields pass through StringCleaner.
                    sql = @"DELETE FROM " + tablename + @";
                            INSERT INTO " + tablename + @" (IsEnabled, ReportEmail, excused_unexcused, SendTime, Message, LastSentDate) 
                            VALUES (" + dtEntry.Rows[0]["IsEnabled"] + @", '" + Common_thread_safe.StringCleaner(dtEntry.Rows[0]["ReportEmail"].ToString()) + @"', '" + Common_thread_safe.StringCleaner(dtEntry.Rows[0]["excused_unexcused"].ToString()) + @"', '" + convertedTime + @"', '" + Common_thread_safe.StringCleaner(dtEntry.Rows[0]["Message"].ToString()) + @"', '" + Common_thread_safe.ReformatDateTimeForMySQL(convertedDate.ToString()) + @"'  ) ;";
                }
            }
            else
            { 
                // The TaskManager branch needs a date, a time, a numeric interval and a numeric
                // ID; if any is missing or unparsable, sql stays empty.
                TimeSpan? timeValue = rad_scheduledTime.SelectedTime;
                int reportInterval;
                long autoSequenceID;

                if (dateValue.HasValue == true && timeValue.HasValue == true && int.TryParse(ddl_interval.SelectedValue, out reportInterval) && long.TryParse(hdn_ID.Value, out autoSequenceID))
                {
                    // The date and time are joined as text and parsed again; for example, a date
                    // with 14:30 gives "<date> 14:30:0". The result is stored in LastRunDate,
                    // which the list shows as both date and time.
                    DateTime convertedDateTime = Convert.ToDateTime(dateValue.Value.ToShortDateString() + " " + timeValue.Value.Hours + ":" + timeValue.Value.Minutes + ":" + timeValue.Value.Seconds);

                    // For report types whose interval dropdown is hidden, the interval comes from
                    // the selection that ItemDataBound made from the row's current interval.
                    // UpdateDate is set by the database with NOW().
                    sql = @"UPDATE TaskManager SET LastRunDate = '" + Common_thread_safe.ReformatDateTimeForMySQL(convertedDateTime.ToString()) + @"', ReportInterval = " + reportInterval + ", UpdateUsername = '" + Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName) + @"', UpdateDate = NOW() WHERE AutoSequenceID = " + autoSequenceID + @" ; ";
                }
            }

            //Checks if a query has been generated
            if(sql != "")
            { 
                //Executes query
                DataAccess.RunNonQueryTransaction(sql);
            }
            else
            {
                // Reached when required input is missing or unparsable, so nothing was written.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('An error has occured and the changes have not been saved.  Please try again and contact support if the issue continues.'); </script>", false);
            }
        }

        //Shows the edit and delete icon
        rg_scheduledCommunication.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        // The command columns are shown again whether or not the save ran.
        rg_scheduledCommunication.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

        rg_scheduledCommunication.MasterTableView.Rebind();
        rg_scheduledCommunication.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
    }

    /// <summary>
    /// ItemDataBound Event
    /// Sets icons and controls visibility based off of the report interval and report type
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void rg_scheduledCommunication_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
    {
        // In data rows, the first control in each command column is cast to ImageButton to replace
        // its icon.
        if (e.Item is Telerik.Web.UI.GridDataItem)
        {
            Telerik.Web.UI.GridDataItem dataItem = (Telerik.Web.UI.GridDataItem)e.Item;
            ((System.Web.UI.WebControls.ImageButton)((Telerik.Web.UI.GridDataItem)(dataItem))["EditCommandColumn"].Controls[0]).ImageUrl = "~/images/material_ui/RGEdit.png";
            ((System.Web.UI.WebControls.ImageButton)((Telerik.Web.UI.GridDataItem)(dataItem))["DeleteCommandColumn"].Controls[0]).ImageUrl = "~/images/material_ui/RGDelete.png";
        }

        // The remaining setup applies only to the row currently being edited.
        if (e.Item is Telerik.Web.UI.GridEditableItem && e.Item.IsInEditMode)
        {
            PlaceHolder ph_interval_drop_down = (PlaceHolder)e.Item.FindControl("ph_interval_ddl");
            PlaceHolder ph_interval_label = (PlaceHolder)e.Item.FindControl("ph_interval_lbl");

            PlaceHolder ph_scheduledTime = (PlaceHolder)e.Item.FindControl("ph_scheduledTime");
            PlaceHolder ph_scheduledTimeAttendanceNotification = (PlaceHolder)e.Item.FindControl("ph_scheduledTimeAttendanceNotification");

            DropDownList ddl_interval = (DropDownList)e.Item.FindControl("ddl_interval");

            // Any interval text other than "Daily", including a NULL interval, selects the second
            // dropdown entry.
            if (((DataRowView)e.Item.DataItem)["ReportInterval"].ToString() == "Daily")
            {
                ddl_interval.SelectedIndex = 0;
            }
            else
            {
                ddl_interval.SelectedIndex = 1;
            }

            string reportType = ((DataRowView)e.Item.DataItem)["ReportType"].ToString();
            // Only these two report types get an editable interval; all others show a read-only
            // label.
            if (reportType == "Lunch Low Balance Notices" || reportType == "Student List")
            {
                ph_interval_drop_down.Visible = true;
                ph_interval_label.Visible = false;
            }
            else
            {
                ph_interval_drop_down.Visible = false;
                ph_interval_label.Visible = true;
            }

            // The notification row gets its own time picker, which matches the "-1" branch in
            // RowUpdating that reads rad_scheduledTimeAttendanceNotification.
            if(reportType == "Attendance Notification")
            {
                ph_scheduledTime.Visible = false;
                ph_scheduledTimeAttendanceNotification.Visible = true;
            }
            else
            {
                ph_scheduledTime.Visible = true;
                ph_scheduledTimeAttendanceNotification.Visible = false;
            }
        }
    }
}
