/*
 * Lists the current year's integration vendors in a grid, lets a user edit one vendor's schedule
 * and file-transfer settings, saves them to the year's Integrations table and then test-connects
 * to the configured server. Page_Load binds the grid on the first request. LoadIntegrations builds
 * the DataTable, assigns each vendor's action page and button text by VendorID, and rebinds.
 * rg_integrations_ItemCommand switches items in and out of edit mode and sends Update to
 * gv_integrations_RowUpdating. The item-bound handlers hide controls that some vendor IDs do not
 * use. Edit, Cancel and a completed Update each reload the grid through LoadIntegrations.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Hosting;
public class integrations : System.Web.UI.Page
{
    /// <summary>
    /// LoadIntegrations calls Update on this panel so that a rebound grid reaches the browser
    /// during a partial postback.
    /// </summary>
    protected System.Web.UI.UpdatePanel update_panel_integrations;
    protected System.Web.UI.WebControls.Label lbl_inst;
    protected System.Web.UI.WebControls.Panel pnl_integrations;
    /// <summary>
    /// Bound to the DataTable from LoadIntegrations; its ItemCommand and ItemDataBound events drive
    /// editing and per-vendor hiding.
    /// </summary>
    protected Telerik.Web.UI.RadGrid rg_integrations;
    protected System.Web.UI.WebControls.Label lbl_other;
    protected System.Web.UI.WebControls.HyperLink hpl_studenttracker;
    /// <summary>
    /// Stays hidden unless Page_Load finds building client number 2172 in the first building row.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_is_zenletra;
    protected System.Web.UI.WebControls.HyperLink hpl_importer;

    /// <summary>
    /// Runs setup only on the first request; on postbacks the grid is reloaded by the command
    /// handlers instead.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The grid is bound here before the building lookup, so it is filled even if that
            // lookup throws.
            LoadIntegrations();

            //if the site is zenletra, show its placeholder

            MySql.Data.MySqlClient.MySqlConnection econ_snowbound =
            new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // The session key currentSQLYear must be set, because ToString is called on it
            // directly; only the first returned building row is read, so the table needs at least
            // one row.
            DataTable dt_buildinginfo = Lic_Specs_thread_safe.GetBuildings(HttpContext.Current.Session["currentSQLYear"].ToString(),econ_snowbound);
            // Convert.ToInt16 throws on values outside -32768..32767 and on DBNull.
            Int16 buildingclientnumber = Convert.ToInt16(dt_buildinginfo.Rows[0]["BuildingClientNumber"]);
            // Only an exact match on 2172 shows the placeholder; any other number leaves it at its
            // markup default.
            if (buildingclientnumber == 2172)
            {
                ph_is_zenletra.Visible = true;
            }

        }

    }

    /// <summary>
    /// Queries every vendor row except VendorID 5, orders enabled rows first and then by name,
    /// fills per-vendor ExportPage and ExportNowText, then binds the grid and refreshes the update
    /// panel.
    /// </summary>
    protected void LoadIntegrations()
    {
        // The table name is concatenated into the query text below rather than passed as a
        // parameter.
        string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");
        // ExportTime pads hour and minute and formats them as 12-hour time, e.g. WriteHour 14 and
        // WriteMinute 5 become "14:05" and then "02:05 PM". SPACE(100) gives ExportPage a
        // 100-character string column that the loop overwrites, and 'Export Now' is the default
        // button text. The CASE sort gives enabled rows 1 and disabled rows 2, so enabled vendors
        // come first.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, TIME_FORMAT(CONCAT(LPAD(WriteHour, 2,'0'), ':', LPAD(WriteMinute,2,'0')),'%h:%i %p') AS ExportTime, IsFTPEnabled, IsSendZipFile, FTPProtocol, FTPHost, FTPUsername, FTPPassword, FTPPort, SPACE(100) AS ExportPage, 'Export Now' AS ExportNowText, ExportComment FROM " + tablename + " WHERE VendorID <> " + 5.ToString() + " ORDER BY (CASE WHEN IsEnabled THEN 1 ELSE 2 END), VendorName;");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            Int16 vend = Convert.ToInt16(dt.Rows[i]["VendorID"]);
            // IDs without a case keep the query defaults for ExportPage and ExportNowText; cases
            // that only set ExportPage keep "Export Now".
            switch (vend)
            {
                case 1://Canvas
                    dt.Rows[i]["ExportPage"] = "canvas.aspx";
                    break;
                // Import-style vendors keep an action page but relabel the button to "Import Now".
                case 31://Canvas Import
                    dt.Rows[i]["ExportPage"] = "canvas_import.aspx";
                    dt.Rows[i]["ExportNowText"] = "Import Now";
                    break;
                case 2://CMERDC
                    dt.Rows[i]["ExportPage"] = "cmerdc.aspx";
                    break;
                case 3://Schoology
                    dt.Rows[i]["ExportPage"] = "schoology.aspx";
                    break;
                case 4://Clever
                    dt.Rows[i]["ExportPage"] = "clever.aspx";
                    break;
                case 6://Schoology Import
                    dt.Rows[i]["ExportPage"] = "schoology_import.aspx";
                    dt.Rows[i]["ExportNowText"] = "Import Now";
                    break;
                case 7://Tableau
                    dt.Rows[i]["ExportPage"] = "tableau.aspx";
                    break;
                case 8://OneRoster
                    dt.Rows[i]["ExportPage"] = "oneroster.aspx";
                    break;
                case 18://Illuminate OneRoster
                    // IDs 18, 19, 36, 37 and 38 all use oneroster.aspx and differ only by the
                    // OneRoster query value, 2 through 6, each with esg=1.
                    dt.Rows[i]["ExportPage"] = "oneroster.aspx?esg=1&OneRoster=2";
                    break;
                case 19://Boardboook OneRoster
                    dt.Rows[i]["ExportPage"] = "oneroster.aspx?esg=1&OneRoster=3";
                    break;
                case 36://My Learning Plan OneRoster
                    dt.Rows[i]["ExportPage"] = "oneroster.aspx?esg=1&OneRoster=4";
                    break;
                case 37://Pathos OneRoster
                    dt.Rows[i]["ExportPage"] = "oneroster.aspx?esg=1&OneRoster=5";
                    break;
                case 38://Rooms OneRoster
                    dt.Rows[i]["ExportPage"] = "oneroster.aspx?esg=1&OneRoster=6";
                    break;
                case 9://PRIVARO-bis Import
                    dt.Rows[i]["ExportPage"] = "privaro_bus_import.aspx";
                    dt.Rows[i]["ExportNowText"] = "Import Now";
                    break;
                case 14://RalvoBex Export
                    // IDs 14 and 35 share the same page and the same "Configure/Import Now" text.
                    dt.Rows[i]["ExportPage"] = "SpEdFormsPage.aspx";
                    dt.Rows[i]["ExportNowText"] = "Configure/Import Now";
                    break;
                case 35://RalvoBex Moves/Assessments Import
                    dt.Rows[i]["ExportPage"] = "SpEdFormsPage.aspx";
                    dt.Rows[i]["ExportNowText"] = "Configure/Import Now";
                    break;
                case 12://Google Classroom Output
                    dt.Rows[i]["ExportPage"] = "google_classroom_out.aspx";
                    dt.Rows[i]["ExportNowText"] = "Sync Now";
                    break;
                case 15://Google Classroom Authze
                    // ID 15 keeps the default ExportPage and gets an empty button text.
                    dt.Rows[i]["ExportNowText"] = "";
                    break;
                case 16://Apptegy Output
                    dt.Rows[i]["ExportPage"] = "Apptegy.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 17://5_Lab Output
                    dt.Rows[i]["ExportPage"] = "5_Lab.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 20://EduClimber Output
                    dt.Rows[i]["ExportPage"] = "EduClimber_export.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 21://SchoolPay Input
                    dt.Rows[i]["ExportPage"] = "School_pay_import.aspx";
                    dt.Rows[i]["ExportNowText"] = "Import Now";
                    break;
                case 22://InTouch Output
                    dt.Rows[i]["ExportPage"] = "InTouch_Export.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 23://MS School Data Sync OneRoster Output
                    dt.Rows[i]["ExportPage"] = "MS_school_data_sync.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 24://OpenLMS Export
                    dt.Rows[i]["ExportPage"] = "OpenLMS_export.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 25://OpenLMS Import
                    dt.Rows[i]["ExportPage"] = "OpenLMS_import.aspx";
                    // ID 25 gets its own page but an empty button text, unlike the other import
                    // cases.
                    dt.Rows[i]["ExportNowText"] = "";
                    break;
                case 26://Panorama Export
                    dt.Rows[i]["ExportPage"] = "Panorama_export.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 27://Renaissance Learning STAR input
                    dt.Rows[i]["ExportPage"] = "Renaissance_Learning_STAR_export.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 28://Eleyo input
                    dt.Rows[i]["ExportPage"] = "Eleyo_export.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 29://School Link Output
                    dt.Rows[i]["ExportPage"] = "School_Link_export.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 30://Direct Admissions Export
                    dt.Rows[i]["ExportPage"] = "Direct_Admissions_MN.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 34://Direct Admissions Export
                    dt.Rows[i]["ExportPage"] = "Direct_Admissions_WI.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 32://Otus OneRoster Export
                    dt.Rows[i]["ExportPage"] = "Otus_Export.aspx";
                    dt.Rows[i]["ExportNowText"] = "Export Now";
                    break;
                case 33://Otus OneRoster Grade Import
                    dt.Rows[i]["ExportPage"] = "Otus_Import.aspx";
                    dt.Rows[i]["ExportNowText"] = "Import Now";
                    break;
            }
        }

        // The DataTable is the grid's source; the Edit and Cancel handlers call Rebind after this
        // so the grid uses these fresh rows.
        rg_integrations.DataSource = dt;
        rg_integrations.DataBind();
        // Forces the update panel to re-render on an asynchronous postback, so the rebound grid is
        // sent to the browser.
        update_panel_integrations.Update();
    }


    /// <summary>
    /// For a GridView row, hides the transfer checkboxes some vendors don't use and writes the
    /// stored WriteHour and WriteMinute into lbl_write_time as 12-hour text.
    /// </summary>
    protected void gv_integrations_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        GridViewRow row = e.Row;

        // make sure its a data row
        if (row.DataItem == null)
        {
            // this row is not a data row - just return
            return;
        }
            TextBox txt_write_hour = (TextBox)row.FindControl("txt_write_hour");
            TextBox txt_write_minute = (TextBox)row.FindControl("txt_write_minute");
            // The vendor ID is read from the row's txt_vendor_id text box, so that box must hold a
            // number that fits Int16.
            Int16 vendor = Convert.ToInt16(((TextBox)row.FindControl("txt_vendor_id")).Text);

            // IDs 12 and 15 hide both the FTP-enabled and the send-zip checkboxes; IDs 30 and 34
            // hide only send-zip.
            if (vendor == 12 || vendor == 15) //import google classroom and output google classroom
            {
                System.Web.UI.WebControls.CheckBox cb_is_ftp_enabled = (System.Web.UI.WebControls.CheckBox)row.FindControl("cb_is_ftp_enabled");
                System.Web.UI.WebControls.CheckBox cb_is_send_zip = (System.Web.UI.WebControls.CheckBox)row.FindControl("cb_is_send_zip");

                cb_is_ftp_enabled.Visible = false;
                cb_is_send_zip.Visible = false;

            }
            else if(vendor == 30 || vendor == 34) //mn and wi direct admissions
            {
                // Only the send-zip box is looked up here, because the FTP checkbox stays visible
                // for these IDs.
                System.Web.UI.WebControls.CheckBox cb_is_send_zip = (System.Web.UI.WebControls.CheckBox)row.FindControl("cb_is_send_zip");

                cb_is_send_zip.Visible = false;
            }

            // Hour 0 becomes 12 AM, 12 becomes 12 PM and 13 becomes 1 PM; e.g. hour 13 with minute
            // text "5" yields "01:05 PM". The minute is padded as text, not parsed.
            Int32 write_hour = Convert.ToInt32(txt_write_hour.Text);
            Int32 meridian_hour = write_hour % 12;

            if (meridian_hour == 0)
            {
                meridian_hour = 12;
            }

            ((System.Web.UI.WebControls.Label)row.FindControl("lbl_write_time")).Text = meridian_hour.ToString().PadLeft(2, '0') + ":" + (txt_write_minute.Text).PadLeft(2, '0') + (write_hour >= 12 ? " PM" : " AM");

    }

    /// <summary>
    /// Fills one row's edit controls from its hidden text boxes: enabled flag, schedule time, FTP
    /// flag, send-zip flag and protocol list. It also attaches port validation and hides the fields
    /// a vendor doesn't use. The grid is reloaded first.
    /// </summary>
    protected void gv_integrations_RowEditing(object sender, GridViewEditEventArgs e)
    {
        LoadIntegrations();
        GridViewRow row = null;
        
        //Is Enabled
        System.Web.UI.WebControls.CheckBox cb_is_enabled = (System.Web.UI.WebControls.CheckBox)row.FindControl("cb_is_enabled");
        System.Web.UI.WebControls.TextBox txt_is_enabled = (System.Web.UI.WebControls.TextBox)row.FindControl("txt_is_enabled");

        // Convert.ToBoolean accepts "True" or "False" in any case and throws FormatException on
        // other text.
        cb_is_enabled.Checked = Convert.ToBoolean(txt_is_enabled.Text);

        //Schedule time
        TextBox txt_write_hour = (TextBox)row.FindControl("txt_write_hour");
        TextBox txt_write_minute = (TextBox)row.FindControl("txt_write_minute");
        Int32 writeHour = Convert.ToInt32(txt_write_hour.Text);
        Int32 meridianHour = writeHour % 12;

        if (meridianHour == 0)
        {
            meridianHour = 12;
        }

        DateTime date_school_time = new DateTime();
        // The hour is rebuilt as 12-hour text and parsed back with the current culture, e.g. hour
        // 0 and minute 30 give "12:30 AM", which parses to 00:30.
        date_school_time = Convert.ToDateTime(meridianHour.ToString().PadLeft(2, '0') + ":" + (txt_write_minute.Text).PadLeft(2, '0') + (writeHour >= 12 ? " PM" : " AM"));

        // Seconds are always 0 because the parsed text carries none; the time picker gets only
        // hour and minute.
        TimeSpan ts_time = new TimeSpan(date_school_time.Hour, date_school_time.Minute, date_school_time.Second);
        ((Telerik.Web.UI.RadTimePicker)row.FindControl("rad_SchedTime")).SelectedTime = ts_time;

        //IsSFTPEnabled
        System.Web.UI.WebControls.CheckBox cb_is_sftp_enabled = (System.Web.UI.WebControls.CheckBox)row.FindControl("cb_is_ftp_enabled");
        System.Web.UI.WebControls.TextBox txt_is_sftp_enabled = (System.Web.UI.WebControls.TextBox)row.FindControl("txt_is_ftp_enabled");

        cb_is_sftp_enabled.Checked = Convert.ToBoolean(txt_is_sftp_enabled.Text);

        //IsSendZipFile
        System.Web.UI.WebControls.CheckBox cb_is_send_zip = (System.Web.UI.WebControls.CheckBox)row.FindControl("cb_is_send_zip");
        System.Web.UI.WebControls.TextBox txt_is_send_zip = (System.Web.UI.WebControls.TextBox)row.FindControl("txt_is_send_zip");

        cb_is_send_zip.Checked = Convert.ToBoolean(txt_is_send_zip.Text);

        // SFTP Protocol
        System.Web.UI.WebControls.DropDownList ddl_sftp_protocol = (System.Web.UI.WebControls.DropDownList)row.FindControl("ddl_ftp_protocol");
        System.Web.UI.WebControls.TextBox txt_sftp_protocol = (System.Web.UI.WebControls.TextBox)row.FindControl("txt_ftp_protocol");

        // The four protocol items are added on each call, so the stored protocol text must exactly
        // equal one of None, FTP, FTPS or SFTP for the SelectedValue assignment below.
        ddl_sftp_protocol.Items.Add(new ListItem("None","None"));
        ddl_sftp_protocol.Items.Add(new ListItem("FTP", "FTP"));
        ddl_sftp_protocol.Items.Add(new ListItem("FTPS", "FTPS"));
        ddl_sftp_protocol.Items.Add(new ListItem("SFTP", "SFTP"));

        ddl_sftp_protocol.SelectedValue = txt_sftp_protocol.Text;

        // SFTP Port
        System.Web.UI.WebControls.TextBox txt_sftp_port = (System.Web.UI.WebControls.TextBox)row.FindControl("txt_ftp_port");

        string txt_sftp_port_client_id = txt_sftp_port.ClientID.ToString();
        // On blur the port box passes its rendered client id to the page script
        // IsNotRequiredIntegerTextBox.
        txt_sftp_port.Attributes.Add("onblur", "return IsNotRequiredIntegerTextBox('" + txt_sftp_port_client_id + "');");

        Int16 vendor = Convert.ToInt16(((TextBox)row.FindControl("txt_vendor_id")).Text);

        System.Web.UI.WebControls.TextBox txtPassword = (System.Web.UI.WebControls.TextBox)row.FindControl("txt_ftp_password");

        // IDs 12 and 15 hide every transfer field; 30 hides only send-zip; 34 hides send-zip and
        // the password box.
        if (vendor == 12 || vendor == 15)
        {
            System.Web.UI.WebControls.TextBox txt_sftp_host = (System.Web.UI.WebControls.TextBox)row.FindControl("txt_ftp_host");
            System.Web.UI.WebControls.TextBox txt_sftp_username = (System.Web.UI.WebControls.TextBox)row.FindControl("txt_ftp_username");


            ddl_sftp_protocol.Visible = false;
            txt_sftp_host.Visible = false;
            txt_sftp_username.Visible = false;
            txtPassword.Visible = false;
            txt_sftp_port.Visible = false;

        }

        else if (vendor == 30)
        {
            cb_is_send_zip.Visible = false;

        }
        else if(vendor == 34) //wi direct admissions
        {
            cb_is_send_zip.Visible = false;
            txtPassword.Visible = false;

        }
    }

    /// <summary>
    /// Rebinds from the database, which drops any unsaved values typed into the edit row.
    /// </summary>
    protected void gv_integrations_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        LoadIntegrations();
    }

    /// <summary>
    /// Reads the edited Telerik grid item, updates that vendor's row inside a transaction and
    /// reloads the grid. If the vendor is enabled with file transfer, it then tries a connect and
    /// disconnect and reports the result in a browser alert.
    /// </summary>
    protected void gv_integrations_RowUpdating(Telerik.Web.UI.GridItem itemRow)
    {
        //manually updating using a query to the database
        MySql.Data.MySqlClient.MySqlConnection connection =
            new MySql.Data.MySqlClient.MySqlConnection
            (TelmeLio.DataAccess.ConnectionString());

        // A hidden vendor ID that is not an integer ends the method before any save, reload or
        // connection test.
        string vendorid = ((HiddenField)(itemRow.FindControl("hdn_vendor_id"))).Value;
        if (!Int32.TryParse(vendorid, out Int32 vendor_number))
        {
            return;
        }
        Boolean is_enabled = ((System.Web.UI.WebControls.CheckBox)(itemRow.FindControl("cb_is_enabled"))).Checked;

        // A time must be chosen; SelectedTime is nullable and .Value throws when it is empty. Only
        // hours and minutes are kept, e.g. 14:30 stores WriteHour 14 and WriteMinute 30.
        TimeSpan? timeSel = ((Telerik.Web.UI.RadTimePicker)itemRow.FindControl("rad_SchedTime")).SelectedTime;
        Int32 total_hour = timeSel.Value.Hours;
        Int32 total_minute = timeSel.Value.Minutes;

        Boolean is_sftp_enabled = ((System.Web.UI.WebControls.CheckBox)itemRow.FindControl("cb_is_sftp_enabled")).Checked;
        // The protocol is fixed to "SFTP" here; this value is stored and also decides which test
        // branch below runs.
        String sftpprotocol = "SFTP";
        string sftp_host = GalmeNia.Common_thread_safe.StringCleaner(((System.Web.UI.WebControls.TextBox)(itemRow.FindControl("txt_host"))).Text);
        if (sftp_host.StartsWith("sftp://", StringComparison.OrdinalIgnoreCase))
        {
            sftp_host = sftp_host.Substring("sftp://".Length);
        }
        string sftp_username = GalmeNia.Common_thread_safe.StringCleaner(((System.Web.UI.WebControls.TextBox)(itemRow.FindControl("txt_username"))).Text);
        string sftp_password = GalmeNia.Common_thread_safe.StringCleaner(((System.Web.UI.WebControls.TextBox)(itemRow.FindControl("txt_password"))).Text);
        string sftp_port = GalmeNia.Common_thread_safe.StringCleaner(((System.Web.UI.WebControls.TextBox)(itemRow.FindControl("txt_port"))).Text);

        // An empty or non-integer port is replaced by the marker "NULL", which becomes DBNull when
        // saved and skips the Port assignment in the test; e.g. "22" is kept and "abc" becomes
        // NULL.
        if (sftp_port == "" || !Int32.TryParse(sftp_port, out Int32 result))
        {
            sftp_port = "NULL";
        }

        string comment = GalmeNia.Common_thread_safe.StringCleaner(((System.Web.UI.WebControls.TextBox)(itemRow.FindControl("txt_comment"))).Text);
        bool is_send_zip_file = ((System.Web.UI.WebControls.CheckBox)(itemRow.FindControl("cb_is_send_zip"))).Checked;


        string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");


        // Every value is a parameter; only the table name is concatenated. The WHERE on VendorID
        // limits the update to the edited vendor.
        string update_sql = "UPDATE " + tablename + " SET IsEnabled=@IsEnabled, WriteHour=@WriteHour, WriteMinute=@WriteMinute, IsFTPEnabled=@IsFTPEnabled, FTPProtocol=@FTPProtocol, FTPHost=@FTPHost, FTPUsername=@FTPUsername, FTPPassword=@FTPPassword, FTPPort=@FTPPort, ExportComment=@ExportComment, IsSendZipFile=@IsSendZipFile WHERE VendorID=@VendorID;";

        using (MySql.Data.MySqlClient.MySqlCommand update_cmd = new MySql.Data.MySqlClient.MySqlCommand(update_sql, connection))
        {
            update_cmd.Parameters.AddWithValue("@IsEnabled", is_enabled);
            update_cmd.Parameters.AddWithValue("@WriteHour", total_hour);
            update_cmd.Parameters.AddWithValue("@WriteMinute", total_minute);
            update_cmd.Parameters.AddWithValue("@IsFTPEnabled", is_sftp_enabled);
            update_cmd.Parameters.AddWithValue("@FTPProtocol", sftpprotocol);
            update_cmd.Parameters.AddWithValue("@FTPHost", sftp_host);
            update_cmd.Parameters.AddWithValue("@FTPUsername", sftp_username);
            update_cmd.Parameters.AddWithValue("@FTPPassword", sftp_password);
            // Converts the port again here because the marker string must become DBNull while a
            // numeric port is stored as an integer.
            update_cmd.Parameters.AddWithValue("@FTPPort", sftp_port == "NULL" ? (object)DBNull.Value : Convert.ToInt32(sftp_port));
            update_cmd.Parameters.AddWithValue("@ExportComment", comment);
            update_cmd.Parameters.AddWithValue("@IsSendZipFile", is_send_zip_file);
            update_cmd.Parameters.AddWithValue("@VendorID", vendor_number);

            try
            {
                connection.Open();
                // If ExecuteNonQuery throws, Commit is skipped, the finally still closes the
                // connection and the exception leaves the method, so no reload or connection test
                // follows.
                using (MySql.Data.MySqlClient.MySqlTransaction update_tx = connection.BeginTransaction())
                {
                    update_cmd.Transaction = update_tx;
                    update_cmd.ExecuteNonQuery();
                    update_tx.Commit();
                }
            }
            finally
            {
                connection.Close();
            }
        }

        // Reloads after the save so the grid shows the stored values before the connection test
        // result is shown.
        LoadIntegrations();

        //if the integration is enabled with file transfer, ping the server to make sure
        //it is working.
        if (is_enabled && is_sftp_enabled)
        {
            // FTP and FTPS use the FTP library with its own license constants; FTPS also turns on
            // EnableSSL.
            if (sftpprotocol.Equals("FTP") || sftpprotocol.Equals("FTPS"))
            {
                KellermanSoftware.NetFtpLibrary.FTP ftp = 
                    new KellermanSoftware.NetFtpLibrary.FTP(
                        ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_old,
                        ExportUtilities_thread_safe.KELLERMAN_FTP_LICENSE);
                ftp.HostAddress = sftp_host;
                ftp.UserName = sftp_username;
                ftp.Password = sftp_password;

                // A port of "NULL" or "0" leaves the library's default port in place.
                if (sftp_port != "NULL" && sftp_port != "0")
                {
                    ftp.Port = Convert.ToInt32(sftp_port);
                }
                if (sftpprotocol.Equals("FTPS"))
                {
                    ftp.EnableSSL = true;
                }

                try
                {
                    ftp.Connect();
                    ftp.Disconnect();
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "FTPTestedScript", "<script language='javascript'>alert('A connection was successfully made to the FTP server.'); </script>", false);
                }

                catch
                {
                    // Any exception from Connect or Disconnect produces the same failure alert
                    // with no details. Success and failure share the script key "FTPTestedScript".
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "FTPTestedScript", "<script language='javascript'>alert('Failed to make a connection to the FTP server.'); </script>", false);
                }

            }
            else if (sftpprotocol.Equals("SFTP"))
            {
                // The SFTP path uses a separate client class and a separate pair of license
                // constants from the FTP path.
                KellermanSoftware.NetSFtpLibrary.SFTP sftp = new KellermanSoftware.NetSFtpLibrary.SFTP(ExportUtilities_thread_safe.KELLERMAN_USERNAME_SFTP_3, ExportUtilities_thread_safe.KELLERMAN_SFTP_LICENSE_3);
                sftp.HostAddress = sftp_host;
                sftp.UserName = sftp_username;
                sftp.Password = sftp_password;

                if (sftp_port != "NULL" && sftp_port != "0")
                {
                    sftp.Port = Convert.ToInt32(sftp_port);
                }

                // The vendor ID is compared as text, so "31" or "1" matches but a value such as
                // "01", which TryParse accepted, does not. The key file path is built from the
                // connection's Database name, e.g. database abc gives
                // ~/App_Data/Keys/abc/abc_canvas.pem.
                if (vendorid == 31.ToString() || vendorid == 1.ToString())
                {
                    sftp.SshKeyFile = HostingEnvironment.MapPath("~/App_Data/Keys/" + connection.Database + "/" + connection.Database + "_canvas.pem");
                }
                else if(vendorid == 34.ToString())
                {
                    // Vendor 34 uses a _DAW.pem file in the same per-database folder; other
                    // vendors set no key file and test with the password only.
                    sftp.SshKeyFile = HostingEnvironment.MapPath("~/App_Data/Keys/" + connection.Database + "/" + connection.Database + "_DAW.pem");
                }

                try
                {
                    sftp.Connect();
                    sftp.Disconnect();
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "FTPTestedScript", "<script language='javascript'>alert('A connection was successfully made to the FTP server.'); </script>", false);
                }

                catch
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "FTPTestedScript", "<script language='javascript'>alert('Failed to make a connection to the FTP server.'); </script>", false);
                }
            }
        }
    }

    /// <summary>
    /// Handles the grid's Edit, Update and Cancel commands by name; each check is a separate if, so
    /// an unmatched command runs only the final line.
    /// </summary>
    protected void rg_integrations_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {

        if (e.CommandName.ToString().Equals("Edit"))
        {
            LoadIntegrations();

            rg_integrations.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            // The clicked item's index marks that item for editing after the data source is
            // refreshed; the edit command column is hidden while an item is open.
            rg_integrations.MasterTableView.Items[e.Item.ItemIndex].Edit = true;

            rg_integrations.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;

            // Rebind rebuilds the items from the DataTable that LoadIntegrations just assigned, so
            // the edit item is rendered with current data.
            rg_integrations.MasterTableView.Rebind();
        }


        if (e.CommandName.ToString().Equals("Update"))
        {
            // Saves through gv_integrations_RowUpdating, which reloads the grid itself unless the
            // vendor ID fails to parse or the save throws.
            gv_integrations_RowUpdating(e.Item);
            rg_integrations.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_integrations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadIntegrations();
            rg_integrations.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_integrations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rg_integrations.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Auto;

            rg_integrations.MasterTableView.Rebind();
        }

        // Runs after every branch, so the add-new button ends hidden for each command, including
        // Update and Cancel.
        rg_integrations.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
    }

    /// <summary>
    /// For bound items, hides transfer fields by vendor ID when the host, username, password, port
    /// and vendor-id controls are all found. It then hides the IsSendZipFile and IsFTPEnabled
    /// column controls for some vendors on every data item.
    /// </summary>
    protected void rg_integrations_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
    {
        Telerik.Web.UI.GridItem item = e.Item;
        
        if (item.DataItem == null)
        {
            // this row is not a data row - just return
            return;
        }
        System.Web.UI.WebControls.TextBox txt_sftp_host = (System.Web.UI.WebControls.TextBox)item.FindControl("txt_host");
        System.Web.UI.WebControls.TextBox txt_sftp_username = (System.Web.UI.WebControls.TextBox)item.FindControl("txt_username");
        System.Web.UI.WebControls.TextBox txt_sftp_password = (System.Web.UI.WebControls.TextBox)item.FindControl("txt_password");
        System.Web.UI.WebControls.TextBox txt_sftp_port = (System.Web.UI.WebControls.TextBox)item.FindControl("txt_port");
        

        System.Web.UI.WebControls.HiddenField hdn_vendor_id = (HiddenField)item.FindControl("hdn_vendor_id");


        // Items lacking any one of these five controls skip the whole per-vendor hiding block.
        if (txt_sftp_host != null && txt_sftp_username != null && txt_sftp_password != null && txt_sftp_port != null && hdn_vendor_id != null)
        {
            System.Web.UI.WebControls.Label lbl_sftp_host = (System.Web.UI.WebControls.Label)item.FindControl("lbl_host");
            System.Web.UI.WebControls.Label lbl_sftp_username = (System.Web.UI.WebControls.Label)item.FindControl("lbl_username");
            System.Web.UI.WebControls.Label lbl_sftp_password = (System.Web.UI.WebControls.Label)item.FindControl("lbl_password");
            System.Web.UI.WebControls.Label lbl_sftp_port = (System.Web.UI.WebControls.Label)item.FindControl("lbl_port");
            // The port caption is found as "Label2" and the send-zip caption below as "Label3".
            System.Web.UI.WebControls.Label lbl_port_base = (System.Web.UI.WebControls.Label)item.FindControl("Label2");
            System.Web.UI.WebControls.CheckBox cb_is_send_zip = (System.Web.UI.WebControls.CheckBox)item.FindControl("cb_is_send_zip");
            System.Web.UI.WebControls.Label lbl_senddata = (System.Web.UI.WebControls.Label)item.FindControl("Label3");
            System.Web.UI.WebControls.CheckBox cb_is_sftp_enabled = (System.Web.UI.WebControls.CheckBox)item.FindControl("cb_is_sftp_enabled");

            // Convert.ToInt32 throws if the hidden vendor value is empty or not a number.
            Int32 vendor_id = Convert.ToInt32(hdn_vendor_id.Value);


            //if it is Google Classroom hide everything
            
            if (vendor_id == 15)//export Google Classroom
            {
                // Vendors 15 and 12 hide the same twelve controls: all transfer text boxes, their
                // labels, the port caption, send-zip and its caption, and the FTP checkbox.
                txt_sftp_host.Visible = false;
                txt_sftp_username.Visible = false;
                txt_sftp_password.Visible = false;
                txt_sftp_port.Visible = false;
                lbl_sftp_host.Visible = false;
                lbl_sftp_username.Visible = false;
                lbl_sftp_password.Visible = false;
                lbl_sftp_port.Visible = false;
                lbl_port_base.Visible = false;
                cb_is_send_zip.Visible = false;
                lbl_senddata.Visible = false;
                cb_is_sftp_enabled.Visible = false;
            }
            else if (vendor_id == 12)//import Google Classroom
            {
                txt_sftp_host.Visible = false;
                txt_sftp_username.Visible = false;
                txt_sftp_password.Visible = false;
                txt_sftp_port.Visible = false;
                lbl_sftp_host.Visible = false;
                lbl_sftp_username.Visible = false;
                lbl_sftp_password.Visible = false;
                lbl_sftp_port.Visible = false;
                lbl_port_base.Visible = false;
                cb_is_send_zip.Visible = false;
                lbl_senddata.Visible = false;
                cb_is_sftp_enabled.Visible = false;
            }
            else if (vendor_id == 30)//Direct Admissions MN
            {
                // Vendors 30 and 34 hide the port caption and send-zip; 34 also hides the password
                // box and label.
                lbl_port_base.Visible = false;
                cb_is_send_zip.Visible = false;
            }
            else if (vendor_id == 34)//Direct Admissions WI
            {
                lbl_port_base.Visible = false;
                cb_is_send_zip.Visible = false;
                txt_sftp_password.Visible = false;
                lbl_sftp_password.Visible = false;
            }
            else if (vendor_id == 31)//Canvas
            {
            //need to hide password for canvas
                txt_sftp_password.Visible = false;
                // Vendor 31 hides only the password box and label; host, username and port stay
                // visible.
                lbl_sftp_password.Visible = false;
            }
        }
        // Runs for every GridDataItem, whether or not the edit controls above were found.
        if (e.Item is Telerik.Web.UI.GridDataItem)
        {
            Telerik.Web.UI.GridDataItem dataItem = (Telerik.Web.UI.GridDataItem)e.Item;
            // Requires VendorID among the grid's data keys; GetDataKeyValue reads the key, not a
            // cell's text.
            Int32 vendorID = Convert.ToInt32(dataItem.GetDataKeyValue("VendorID"));

            // Google Classroom Output hide send as zip file
            if (vendorID == 15)
            {
                // Hides the first control inside each column cell; vendors 15 and 12 lose both
                // checkbox columns, 30 only the zip column, and 34 none here.
                dataItem["IsSendZipFile"].Controls[0].Visible = false;
                dataItem["IsFTPEnabled"].Controls[0].Visible = false;
            }
            // Google Classroom Import hide SFTP enabled and send as zip file
            else if (vendorID == 12)
            {
                dataItem["IsSendZipFile"].Controls[0].Visible = false;
                dataItem["IsFTPEnabled"].Controls[0].Visible = false;
            }
            else if (vendorID == 30)
            {
                dataItem["IsSendZipFile"].Controls[0].Visible = false;
            }
        }
    }
}
