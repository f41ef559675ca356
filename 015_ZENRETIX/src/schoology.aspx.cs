/*
 * Lets a user download a Schoology export as a zip file and edit the export path kept under the
 * SchoologyExport_ExportLocation preference. Page_Load shows the saved path and the export
 * location. The export button reads the single enabled FTP integration row, passes its credentials
 * to schoology_output.CreateExport and streams the returned zip to the browser. Editing the text
 * box saves the path back.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using GalmeNia;
using TelmeLio;
using ExportUtilities = ExportUtilities_thread_safe.ExportUtilities;

public partial class schoology : System.Web.UI.Page
{
    // The name of the integration found in SystemPreferences.
    private const string IntegrationWorkingIn = "SchoologyExport";
    /// <summary>
    /// Passed as the fallback value when the SchoologyExport_ExportLocation preference is read.
    /// </summary>
    private const string DefaultExportLocation = "/upload";

    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager thisScriptManager = ScriptManager.GetCurrent(Page);
        // A full postback is needed so the click handler can write the zip file into the response.
        thisScriptManager.RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {
            string currentSchoolSpecsYear = HttpContext.Current.Session["currentSQLYear"].ToString();

            MySqlConnection computedTenant = new MySqlConnection(DataAccess.ConnectionString());

            schoology_output output = new schoology_output();

            string exportP_AndF = output.GetExportPathAndFilename(currentSchoolSpecsYear, computedTenant);
            string sftpPath = Common_thread_safe.LoadKeyValueFromPreference( 0, -1, IntegrationWorkingIn + "_ExportLocation", DefaultExportLocation, computedTenant);
            txt_sftp_path.Text = sftpPath;
            lbl_where2.Text = exportP_AndF;

            //Security
            CurrentUserSettings.GetCurrentUserPriv(8);
        }
    }

    protected void btn_export_OnClick(object sender, EventArgs e)
    {
        string currentSchoolSpecsYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        
        schoology_output output = new schoology_output();

        string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", currentSchoolSpecsYear);

        // Only enabled, FTP-enabled rows for the Schoology vendor match. IFNULL turns a missing
        // port into 0, so Convert.ToInt32 below never receives DBNull.
        DataTable dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + integrationsTable + " WHERE IsEnabled=1 AND VendorID="+ (int)ExportUtilities.VendorID.SchoologyExport +" AND IsFTPEnabled=1;");

        ExportUtilities_thread_safe.FTPExportCredentials ftpCredentials = default(ExportUtilities_thread_safe.FTPExportCredentials);
        
        // Use the FTP settings only when exactly one enabled integration row is found.
        if (dataTable.Rows.Count == 1)
        {
            ftpCredentials.isFtpEnabled = Convert.ToBoolean(dataTable.Rows[0]["IsFTPEnabled"]);
            ftpCredentials.protocol = dataTable.Rows[0]["FTPProtocol"].ToString();
            ftpCredentials.host = dataTable.Rows[0]["FTPHost"].ToString();
            ftpCredentials.username = dataTable.Rows[0]["FTPUsername"].ToString();
            ftpCredentials.password = dataTable.Rows[0]["FTPPassword"].ToString();
            ftpCredentials.port = Convert.ToInt32(dataTable.Rows[0]["FTPPort"]);
        }
        else
        {
            // With zero rows or several, the struct keeps its default values and only the flag is
            // set, leaving host, username and password null for CreateExport.
            ftpCredentials.isFtpEnabled = false;
        }
        
        MySqlConnection computedTenant = new MySqlConnection(DataAccess.ConnectionString());

        string zippedTempPath_f = output.CreateExport(currentSchoolSpecsYear, computedTenant, ftpCredentials);

        // actually download the zip file to the browser
        string tempStr = Path.GetFileName(zippedTempPath_f);
        // Clearing first discards any page output already buffered, so the body holds only the zip
        // bytes.
        Response.Clear();

        Response.AppendHeader("content-disposition", "attachment;filename=" + tempStr);
        Response.ContentType = "application/zip";

        using (FileStream fs = File.OpenRead(zippedTempPath_f))
        {
            // Copies the file in 8 KB chunks, so the whole archive is never held in memory at
            // once.
            byte[] buffery = new byte[8192];
            int bytesRead;
            while ((bytesRead = fs.Read(buffery, 0, buffery.Length)) > 0)
            {
                Response.OutputStream.Write(buffery, 0, bytesRead);
            }
        }

        Response.Flush();
        // Response.End stops page processing after the flush, so no page markup is added to the
        // download.
        Response.End();
    }

    protected void txt_sftp_path_TextChanged(object sender, EventArgs e)
    {
        // The text is passed through StringCleaner and stored at once on each TextChanged
        // postback; there is no separate save step.
        string sftpPath = Common_thread_safe.StringCleaner(txt_sftp_path.Text);

        MySqlConnection computedTenant = new MySqlConnection(DataAccess.ConnectionString());

        Common_thread_safe.SaveKeyValueToPreference(0, -1, IntegrationWorkingIn + "_ExportLocation", sftpPath, computedTenant);
    }
}
