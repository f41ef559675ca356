/*
 * Serves a Clever export page that shows where the export file goes, keeps a district-wide SFTP
 * path preference and, on request, builds the export and returns it as a zip download. The first
 * load shows the exporter's path and the saved SFTP path, which defaults to root. The export
 * handler looks up the Clever FTP row in the year's integrations table, passes the resulting
 * credentials to clever_output.CreateExport and streams the file that call returns.
 */
using GalmeNia;
using TelmeLio;
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIX.Integration;
using System.Data;
using System.IO;
using System.Runtime.ConstrainedExecution;
using ExportUtilities_thread_safe;

public partial class clever : System.Web.UI.Page
{
    const string IntegrationWorkingIn = "Clever";
    const string DefaultExportLocation = @"/";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the export button for a full postback lets its handler replace the whole
        // response with the zip. A partial update-panel postback could not deliver a file
        // download.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {
            //  Get selected administration year from Session
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

            //  database connection
            MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

            // Get paths for export and SFTP server
            var exporter = new ZENRETIX.Integration.clever_output();
            // This path is only displayed; the export handler uses the path that CreateExport
            // returns.
            string exportPathAndFilename = exporter.GetExportPathAndFilename(yearXXYY, myConSelect);

            // sftp export
            string str_sftp_path = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Clever_ExportLocation", DefaultExportLocation, myConSelect);
            // This reads the same Clever_ExportLocation key that txt_sftp_path_TextChanged writes,
            // at district level (0, -1).
            txt_sftp_path.Text = str_sftp_path;

            // Display on Page
            lbl_where2.Text = exportPathAndFilename;

            int currUserID_Integrations = CurrentUserSettings.GetCurrentUserPriv((int)CurrentUserSettings.PrivilegeIDs.Integrations);
        }

    }

    protected void btn_export_OnClick(object sender, System.EventArgs e)
    {
        //  Get selected administration year from Session
        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        var exporter = new ZENRETIX.Integration.clever_output();

        string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(SqlTableDefinitions_Thread_Safe.SqlTablenames.Integrations, yearXXYY);
        // Only a vendor row that is enabled and has FTP enabled matches. This query runs through
        // DataAccess without the page's connection object.
        DataTable dt_credentials = DataAccess.RunSqlQuerywithDataTable($"SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, " + 
            $"FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM {tableName} WHERE IsEnabled=1 AND VendorID={(int)ZENRETIX.Integration.ScheduledIntegrationProtocols.VendorTypes.Clever}" + 
            $" AND IsFTPEnabled=1;");

        ExportUtilities_thread_safe.FTPExportCredentials credentials = new ExportUtilities_thread_safe.FTPExportCredentials();
        // Exactly one row fills the credentials. With no rows or several, isFtpEnabled is false
        // and the other fields are never assigned.
        if (dt_credentials.Rows.Count == 1)
        {
            credentials.isFtpEnabled = System.Convert.ToBoolean(dt_credentials.Rows[0]["IsFTPEnabled"]);
            credentials.protocol = dt_credentials.Rows[0]["FTPProtocol"].ToString();
            credentials.host = dt_credentials.Rows[0]["FTPHost"].ToString();
            credentials.username = dt_credentials.Rows[0]["FTPUsername"].ToString();
            credentials.password = dt_credentials.Rows[0]["FTPPassword"].ToString();
            credentials.port = System.Convert.ToInt32(dt_credentials.Rows[0]["FTPPort"]);
        }
        else
        {
            credentials.isFtpEnabled = false;
        }

        // Create a connection object and open the connection
        MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());
        var filePath = exporter.CreateExport(yearXXYY, myConSelect, credentials,out string sftp_results);
        var fileName = Path.GetFileName(filePath);


        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/zip";

        // The file is copied in 8,192-byte chunks. A 20,000-byte file is written as 8,192, 8,192
        // and 3,616 bytes, and the fourth Read returns 0, which ends the loop.
        using (FileStream fs = File.OpenRead(filePath))
        {
            byte[] bytes = new byte[8192];

            int bytesRead;
            while((bytesRead = fs.Read(bytes,0,bytes.Length))>0)
            {
                Response.OutputStream.Write(bytes, 0, bytesRead);
            }
        }
        Response.Flush();
        // End stops the page lifecycle so nothing follows the zip bytes in the response.
        Response.End();
    }

    protected void txt_sftp_path_TextChanged(object sender, EventArgs e)
    {
        // The text is cleaned before saving, and Page_Load reads it back on the next first load.
        string str_sftp_path = Common_thread_safe.StringCleaner(txt_sftp_path.Text);

        //  database connection
        MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

        // save district-level setting
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "Clever_ExportLocation", str_sftp_path, myConSelect);
    }

}
