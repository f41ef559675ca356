/*
 * Shows the phone-call or SMS message log for a chosen date range in one of two grids and can
 * export the shown rows as a CSV. Every refresh goes through CallStatusUpdates. It reloads the
 * whole log table, filters and sorts it in memory with a DataView, and decides which grid and
 * which print button are visible. Export calls CallStatusUpdates(true), which hands the filtered
 * rows to CreateExportDataTable. That method stores the table and file settings in Session before
 * the export call runs.
 */
using TelmeLio;
using System;
using System.Data;
using System.Linq;
using System.Web.UI;


public partial class PhoneCenterLogs : Page
{
    /// <summary>
    /// Month/day/year without leading zeros: month 3, day 7 gives "3/7/" followed by the four-digit
    /// year. This is the same text format the filter compares against.
    /// </summary>
    public String todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    protected void Page_Load(object sender, EventArgs e)
    {
        //You can't make a complete postback from within the AJAX UpdatePanel. Place the asp:Button outside the updatepanel. 
        //Then add this code to make it perform a postback
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btn_export);

        if (!IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(16);                    //Message Center -- Message

            //set the defaults so the page will always start with today's date in both fields
            this.txt_From.Text = todays_date;
            this.txt_To.Text = todays_date;
            
            // Uses ClientID so the script finds the rendered text boxes. If ValidateTransDates
            // returns false, the onclick returns false and the click is cancelled in the browser.
            this.btn_refresh.Attributes.Add("onclick", "return ValidateTransDates('" + this.txt_From.ClientID.ToString() + "', '" + this.txt_To.ClientID.ToString() + "');");
            
            CallStatusUpdates(false);
        }
        else
        {
            // Set on postbacks as well, so every render of the button carries the client-side date
            // check.
            this.btn_refresh.Attributes.Add("onclick", "return ValidateTransDates('" + this.txt_From.ClientID.ToString() + "', '" + this.txt_To.ClientID.ToString() + "');");
        }        
    }

    /// <summary>
    /// Finds calls whose stored status is still 'queued' or 'ringing', newest first. Each one with
    /// a non-empty CallUUID is passed with that status to PhoneSMS.UpdateCallStatus.
    /// </summary>
    protected void UpdatePhoneCallLog()
    {
        string phone_call_log = "phone_call_log";
        foreach(DataRow row in DataAccess.RunSqlQuerywithDataTable("SELECT CallUUID, FamName, ToNumber, CallStatus, AnsweredBy, UpdateDate, Date_Format(UpdateDate, '%m/%d/%Y') AS CallTime FROM " + phone_call_log + " WHERE CallStatus = 'queued' OR CallStatus = 'ringing'  ORDER BY `AutoSequenceID` DESC;").Rows)
        {
            // Rows with an empty CallUUID have nothing to look up and are skipped.
            if (row["CallUUID"].ToString().Length > 0)
            {
                PhoneSMS.UpdateCallStatus(row["CallUUID"].ToString(), row["CallStatus"].ToString());
            }
        }
    }

    protected void CallStatusUpdates(Boolean andPrepExport)
    {
        string phone_call_log = "phone_call_log";
        string phone_sms_log = "phone_sms_log";
       
        // CallDate/SMSDate are date-only helper columns used for filtering. Comparing the day
        // alone makes the To date include that whole day, not just midnight.
        string SQL_PHONE = "SELECT CallUUID, FamName, StuName, ToNumber, CallStatus, AnsweredBy, ZENRETIXUser, SendLocation, UpdateDate AS CallDateTime, DATE_FORMAT(UpdateDate, '%m/%d/%Y') AS CallDate FROM " + phone_call_log + " ORDER BY `AutoSequenceID` DESC;";      
        string SQL_SMS = "SELECT message_uuid, FamName, StuName, ToNumber, SMSStatus, ZENRETIXUser, SendLocation, UpdateDate AS SMSDateTime, DATE_FORMAT(UpdateDate, '%m/%d/%Y') AS SMSDate FROM " + phone_sms_log + " ORDER BY `AutoSequenceID` DESC;";

        // Both branches replace this view; declaring it here lets the export step use it whichever
        // message type was shown.
        DataView filteredDV = new DataView();

        // The value "0" selects the phone log; any other value shows SMS.
        if (ddl_MessageType.SelectedValue.Equals("0"))//Phone
        {
            DataTable dt_Phone = DataAccess.RunSqlQuerywithDataTable(SQL_PHONE);

            String from = this.txt_From.Text;
            String to = this.txt_To.Text;

            filteredDV = dt_Phone.DefaultView;
            filteredDV.Sort = "CallDate DESC";
            // Inclusive on both ends, so equal From and To values (the default) show a single day.
            filteredDV.RowFilter = "CallDate >= #" + from + "# AND CallDate <= #" + to + "#";

            rg_PhoneLogs.Visible = true;
            rg_SMSLogs.Visible = false;

            btn_printPhone.Visible = true;
            btn_printSMS.Visible = false;

            this.rg_PhoneLogs.DataSource = filteredDV;
            this.rg_PhoneLogs.DataBind();

            // Both update panels are refreshed so the changed visibility and the new grid data
            // reach the browser on an asynchronous postback.
            this.update_pnl_top.Update();
            this.update_pnl_main.Update();
        }
        else//SMS
        {
            DataTable dt_sms = DataAccess.RunSqlQuerywithDataTable(SQL_SMS);

            String from = this.txt_From.Text;
            String to = this.txt_To.Text;

            filteredDV = dt_sms.DefaultView;
            filteredDV.Sort = "SMSDate DESC";
            filteredDV.RowFilter = "SMSDate >= #" + from  + "# AND SMSDate <= #" + to + "#";

            rg_PhoneLogs.Visible = false;
            rg_SMSLogs.Visible = true;

            btn_printPhone.Visible = false;
            btn_printSMS.Visible = true;

            this.rg_SMSLogs.DataSource = filteredDV;
            this.rg_SMSLogs.DataBind();

            this.update_pnl_top.Update();
            this.update_pnl_main.Update();
        }

       

        if (andPrepExport)
        {
            // ToTable copies only the filtered rows in sort order, so the export matches what the
            // grid shows.
            CreateExportDataTable(filteredDV.ToTable());
        }
    }

    protected void btn_refresh_Click(object sender, EventArgs e)
    {
        CallStatusUpdates(false);        
    }

    protected void ddl_MessageType_SelectedIndexChanged(object sender, EventArgs e)
    {
        CallStatusUpdates(false);
    }

    protected void RefreshLog(object sender, EventArgs e)
    {
        DateTime date;

        // Both boxes must parse as dates; the parsed value itself is discarded.
        if (DateTime.TryParse(txt_From.Text, out date) && DateTime.TryParse(txt_To.Text, out date))
        {
            CallStatusUpdates(false);            
        }
        else
        {
            // Registered under the key "DateScript" so the alert is added once per response.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DateScript", "<script language='javascript'>alert('Please enter a valid date.'); </script>", false);
        }
    }


    /******************************************************************************
     * This function creates the table to export
     ******************************************************************************/

    protected void btn_export_Click(object sender, EventArgs e)
    {
        //create the export table
        CallStatusUpdates(true);
        
        //export the data
        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Removes the date-only helper columns so the CSV keeps the full CallDateTime/SMSDateTime
    /// instead. It then sets the comma delimiter, file name and header count in Session, where the
    /// export reads them.
    /// </summary>
    private void CreateExportDataTable(DataTable dt)
    {
        Session["ExportFileName"] = "Messaging_Logs.csv";
        Session["ExportFileDelimiter"] = ",";

        //if the datatable contains the helper columns then remove them before exporting the file
        if (dt.Columns.Contains("CallDate"))
        {
            dt.Columns.Remove("CallDate");
        }

        if (dt.Columns.Contains("SMSDate"))
        {
            dt.Columns.Remove("SMSDate");
        }

        Session["ExportFileDataTable"] = dt;
        Session["ExportFileHeaderRowCount"] = "0";
    }
}
