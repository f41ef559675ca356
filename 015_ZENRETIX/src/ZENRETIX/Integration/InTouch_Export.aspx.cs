/*
 * Code-behind for the InTouch export page. On first load it shows where InTouch_out saves its zip
 * and the saved SFTP path. The export button reads the SFTP credentials, builds the export and
 * streams the zip to the browser as a download. Editing the SFTP path saves it as a preference.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.IO;

using MySql.Data.MySqlClient;
using ExportUtilities_thread_safe;
using SqlTableDefinitions_Thread_Safe;

namespace ZENRETIX.Integration
{
    public partial class InTouch_Export : System.Web.UI.Page
    {
        /////////////////////
        /// constants (IntegrationWorkingIn is what gets displayed to the Site district in the Integration control panel)
        private const string IntegrationWorkingIn = "InTouch";
        private const string DefaultExportDirectory = "/";

        protected void Page_Load(object sender, EventArgs e)
        {
            //if back button is used, restart the postback
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_export);

            if (!Page.IsPostBack)
            {
                /////////////
                // set up elements
                string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
                MySqlConnection myConnection = new MySqlConnection(ZENRETIX.TelmeLio.DataAccess.ConnectionString());

                 //set export location
                InTouch_out dev_local = new InTouch_out();
                // Shows the physical zip path that CreateExport will write to for the current year
                // and database.
                string pathandfilename = dev_local.GetExportPathAndFilename(yearXXYY, myConnection);
                lbl_where2.Text = pathandfilename;
                //set sftp path
                string sftp_path = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "InTouch_ExportLocation", "", myConnection);
                txt_sftp_path.Text = sftp_path;
                //Set the Observer permissions
                CurrentUserSettings.GetCurrentUserPriv((int)CurrentUserSettings.ePageId.frmIntegrationDataExport);
            }//end of if not postback
        }//end of Page_Load

        protected void btn_export_OnClick(object sender, EventArgs e)
        {
            //////////
            // get current year
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

            InTouch_out dev_local = new InTouch_out();

            string tmp_integrations_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Returns only rows that are enabled and have FTP enabled for the vendor id given in
            // the query.
            DataTable integration_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + tmp_integrations_table + " WHERE IsEnabled=1 AND VendorID=" + ((int)Integration_controlpanel.IntegrationVendors.Eleyo).ToString() + " AND IsFTPEnabled=1;");
            ExportUtilities_thread_safe.ExportUtilities_thread_safe.FTPExportCredentials ftp_creds = new ExportUtilities_thread_safe.ExportUtilities_thread_safe.FTPExportCredentials();
            // Credentials are filled only when exactly one row matches. Zero or several matching
            // rows leave FTP upload disabled.
            if (integration_dt.Rows.Count == 1)
            {
                ftp_creds.isFtpEnabled = Convert.ToBoolean(integration_dt.Rows[0]["IsFTPEnabled"]);
                ftp_creds.protocol = integration_dt.Rows[0]["FTPProtocol"].ToString();
                ftp_creds.host = integration_dt.Rows[0]["FTPHost"].ToString();
                ftp_creds.username = integration_dt.Rows[0]["FTPUsername"].ToString();
                ftp_creds.password = integration_dt.Rows[0]["FTPPassword"].ToString();
                ftp_creds.port = Convert.ToInt32(integration_dt.Rows[0]["FTPPort"]);
            }
            else
                ftp_creds.isFtpEnabled = false;

            MySqlConnection myConnection = new MySqlConnection(ZENRETIX.TelmeLio.DataAccess.ConnectionString());
            // Builds the export immediately, without the daily time check, and returns the saved
            // zip path.
            string pathandfilename = dev_local.CreateExport(yearXXYY, myConnection, ftp_creds);

            string outgoing_filename = System.IO.Path.GetFileName(pathandfilename);

            Response.Clear();
            // The attachment header makes the browser download the file under the zip's own name.
            Response.AppendHeader("content-disposition", "attachment;filename=" + outgoing_filename);
            Response.ContentType = "application/zip";

            using (System.IO.FileStream fileStream = System.IO.File.OpenRead(pathandfilename))
            {
                byte[] buffer = new byte[8192];
                int bytesRead;
                // Copies the file to the response in 8192-byte chunks, so the zip never has to be
                // held whole in memory.
                while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    Response.OutputStream.Write(buffer, 0, bytesRead);
                }
            }
            // cleanup and close connection
            Response.Flush();
            // Ends the request, so no page markup is added after the zip bytes.
            Response.End();
        }//end of btn_export_OnClick

        protected void txt_sftp_path_TextChanged(object sender, EventArgs e)
        {
            // The text is cleaned before saving, and the result is stored under the
            // InTouch_ExportLocation preference shown on the next page load.
            string path = GalmeNia.Common_thread_safe.StringCleaner(txt_sftp_path.Text);
            MySqlConnection myConnection = new MySqlConnection(ZENRETIX.TelmeLio.DataAccess.ConnectionString());
            GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, "InTouch_ExportLocation", path, myConnection);
        }//end of txt_sftp_path_TextChanged
    }//end of InTouch_Export class
}
