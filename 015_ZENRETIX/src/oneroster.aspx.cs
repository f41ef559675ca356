/*
 * Builds a OneRoster export as a zip file, optionally uploads it using vendor FTP settings, and
 * streams the zip back to the browser. On the first request, Page_Load reads the selection from
 * the query string into ViewState and fills the location and filename boxes from saved
 * preferences. The export click maps that selection to a vendor ID, reads that vendor's FTP
 * settings from a per-year Integrations table, and has oneroster_output build and send the file.
 * The two text-changed handlers save preferences under the same keys that Page_Load reads.
 */
using System;
using System.Web.UI;

public partial class oneroster : System.Web.UI.Page
{
    /// <summary>
    /// The selection is kept in ViewState so it survives postbacks. It returns an empty string when
    /// never set, which makes the preference keys "OneRoster_..." and leaves the vendor ID at its
    /// default of 8.
    /// </summary>
    public string pOneRosterSelected
    {
        get
        {
            string s = (string)ViewState["pOneRosterSelected"];

            if (s != null)
            {
                return s;
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["pOneRosterSelected"] = value;
        }
    }

    /// <summary>
    /// This is the prefix of every preference key and also the name of the query string parameter
    /// that carries the selection.
    /// </summary>
    const string IntegrationWorkingIn = "OneRoster";

    protected void Page_Load(object sender, EventArgs e)
    {
        // The button needs a full postback, because the zip written to Response cannot be
        // delivered through an UpdatePanel partial postback.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        // This runs only on the first request, so postbacks never overwrite text the user has
        // typed or the stored selection.
        if (!Page.IsPostBack)
        {
            // Grab the Query String
            if (Request.QueryString["esg"] != "" && Request.QueryString["esg"] != null)
            {
                // The selection is read only when esg equals "1"; otherwise it stays empty.
                if (Request.QueryString.GetValues("esg").GetValue(0).ToString() == "1")
                {
                    pOneRosterSelected = Request.QueryString.GetValues(IntegrationWorkingIn).GetValue(0).ToString();
                }
            }

                // The session must hold the current SQL year, which selects the year-specific
                // tables.
                string _current_sql_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

            MySql.Data.MySqlClient.MySqlConnection _DR_Write = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            oneroster_output oneroster_output_class = new oneroster_output();
            string oneRoster_export_path_and_filename = oneroster_output_class.GetExportPathAndFilename(_current_sql_year, _DR_Write);

            // With selection "2", the keys become "OneRoster2_ExportLocation" and
            // "OneRoster2_FileName".
            string oneRoster_default_export_location_for_this_school = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + pOneRosterSelected + "_ExportLocation", "", _DR_Write);
            string oneRosterFilenameTextboxValue = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + pOneRosterSelected + "_FileName", "", _DR_Write);

            txt_file_location.Text = oneRoster_default_export_location_for_this_school;
            txt_file_name.Text = oneRosterFilenameTextboxValue;
            lbl_where2.Text = oneRoster_export_path_and_filename;

            int _current_user_privilege_level = CurrentUserSettings.GetCurrentUserPriv(8);
        }
    }

    protected void btn_export_OnClick(object sender, EventArgs e)
    {
        // write the file before we sftp it
        string _current_sql_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        oneroster_output oneroster_output_class = new oneroster_output();

        // An empty selection, "1" or any value not listed keeps vendor 8. For example, "4" gives
        // 36 and "6" gives 38.
        int VendorID = 8;
        if (pOneRosterSelected == "2")
        {
            VendorID = 18;
        }
        else if (pOneRosterSelected == "3")
        {
            VendorID = 19;
        }
        else if (pOneRosterSelected == "4")
        {
            VendorID = 36;
        }
        else if (pOneRosterSelected == "5")
        {
            VendorID = 37;
        }
        else if (pOneRosterSelected == "6")
        {
            VendorID = 38;
        }

            string SchoolListTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", _current_sql_year);
            // The query returns only rows that are both enabled and FTP-enabled for that vendor.
            System.Data.DataTable _SchoolListDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, IsSendZipFile, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + SchoolListTable + " WHERE IsEnabled=1 AND VendorID=" + VendorID + " AND IsFTPEnabled=1;");

            ExportUtilities_thread_safe.FTPExportCredentials FTPCredentials;
            FTPCredentials = new ExportUtilities_thread_safe.FTPExportCredentials();
            // Credentials are filled only when exactly one row matches; zero or several rows turn
            // FTP off.
            if (_SchoolListDT.Rows.Count == 1)
            {
                FTPCredentials.isFtpEnabled = Convert.ToBoolean(_SchoolListDT.Rows[0]["IsFTPEnabled"]);
                FTPCredentials.protocol = _SchoolListDT.Rows[0]["FTPProtocol"].ToString();
                FTPCredentials.host = _SchoolListDT.Rows[0]["FTPHost"].ToString();
                FTPCredentials.username = _SchoolListDT.Rows[0]["FTPUsername"].ToString();
                FTPCredentials.password = _SchoolListDT.Rows[0]["FTPPassword"].ToString();
                // A null port arrives as 0 because of the IFNULL in the query.
                FTPCredentials.port = Convert.ToInt32(_SchoolListDT.Rows[0]["FTPPort"]);
                FTPCredentials.isSendZipFile = Convert.ToBoolean(_SchoolListDT.Rows[0]["IsSendZipFile"]);
            }
            else
            {
                FTPCredentials.isFtpEnabled = false;
            }


        MySql.Data.MySqlClient.MySqlConnection _Dr_write = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        string sftp_upload_status_string;

        // CreateExport writes the export using the credentials, returns the zip path and reports
        // the upload outcome through the out parameter.
        string zip_file_path = oneroster_output_class.CreateExport(_current_sql_year, _Dr_write, FTPCredentials, pOneRosterSelected, out sftp_upload_status_string);
        string tempFilename = System.IO.Path.GetFileName(zip_file_path);

        // The upload status label is shown only when FTP was enabled for this vendor.
        if (FTPCredentials.isFtpEnabled)
        {
            lbl_sftp_upload.Text = sftp_upload_status_string;
            lbl_sftp_upload.Visible = true;
            up_main.Update();
        }

        // Clearing drops any page markup already buffered, so the response body holds only the zip
        // bytes.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + tempFilename);
        Response.ContentType = "application/zip";

        using (System.IO.FileStream fs = System.IO.File.OpenRead(zip_file_path))
        {
            // The file is copied in 8192-byte chunks, and each write uses the count actually read
            // because the last read can be shorter.
            byte[] bytes = new byte[8192];
            int i;
            while ((i = fs.Read(bytes, 0, bytes.Length)) > 0)
            {
                Response.OutputStream.Write(bytes, 0, i);
            }
        }

        Response.Flush();
        // End stops the rest of page processing after the file has been sent.
        Response.End();
    }

    protected void txt_file_location_TextChanged(object sender, EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection _DRW = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // This saves under the same key Page_Load reads, so the new location is shown on the next
        // fresh load.
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, IntegrationWorkingIn + pOneRosterSelected + "_ExportLocation", txt_file_location.Text, _DRW);
    }

    protected void txt_file_name_TextChanged(object sender, EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection _DRW = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, IntegrationWorkingIn + pOneRosterSelected + "_FileName", txt_file_name.Text, _DRW);
    }
}
