/*
 * Web Forms page that keeps export settings and, on request, builds a yearly zip export and
 * streams it to the browser. On first load it shows the export path for the session's current year
 * and fills the two text boxes from saved preferences. The two TextChanged handlers write edits
 * back under the same keys. The export button reads the FTP settings of vendor 23 from that year's
 * Integrations table, passes them to CreateExport, then sends back the file it returns. Page_Load
 * and the export handler both need Session["currentSQLYear"] to be set.
 */
using TelmeLio;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZENRETIX.Integration
{
    public class MS_school_data_sync : System.Web.UI.Page
    {
        protected Panel pnl_indistrict;
        protected Label lbl_indistrict;
        protected Panel pnl_notindistrict;
        protected Label lbl_info;
        protected Button btn_export;
        protected Label lbl_where1;
        protected Label lbl_where2;
        protected Label lbl_file_location;
        protected TextBox txt_file_location;
        protected Label lbl_no_slash;
        protected Label lbl_zip_file_name;
        protected TextBox txt_file_name;
        protected progress ucProgress;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A file download cannot come back through an asynchronous partial update, so the
            // button is registered for a full postback; otherwise the zip would never reach the
            // browser.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);
            if (!IsPostBack)
            {
                // If the session key is missing, ToString throws here.
                string CurrentYear = HttpContext.Current.Session["currentSQLYear"].ToString();
                MySqlConnection cn = new MySqlConnection(DataAccess.ConnectionString());

                MS_school_data_out objExport = new MS_school_data_out();
                string VisiblePath = objExport.GetExportPathAndFilename(CurrentYear, cn);

                // These preference keys are the same ones the TextChanged handlers below save to,
                // so the text boxes show the last saved values.
                string exportLocation = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Microsoft_School_Data_ExportLocation", "", cn);
                string zipFileName = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Microsoft_School_Data_FileName", "", cn);
                txt_file_location.Text = exportLocation;
                txt_file_name.Text = zipFileName;

                lbl_where2.Text = VisiblePath;

                CurrentUserSettings.GetCurrentUserPriv(8);
            }
        }

        protected void btn_export_OnClick(object sender, EventArgs e)
        {
            string CurrentYear = HttpContext.Current.Session["currentSQLYear"].ToString();

            MS_school_data_out objExport = new MS_school_data_out();

            // 1. Fetch FTP Settings from 'integrations' table (VendorID 23)
            int vendorID = 23;
            // The table name depends on the year, so the FTP settings come from the Integrations
            // table for the session's current year.
            string Atablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", CurrentYear);

            DataTable dtInteg = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, 
                IsFTPEnabled, IsSendZipFile, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort 
                FROM " + Atablename + " WHERE IsEnabled=1 AND VendorID=" + vendorID + " AND IsFTPEnabled=1;");

            ExportUtilities_thread_safe.FTPExportCredentials ftpCreds = new ExportUtilities_thread_safe.FTPExportCredentials();

            // FTP is used only when exactly one enabled row matches. With zero or several rows,
            // isFtpEnabled stays false and the other credential fields keep their defaults.
            if (dtInteg.Rows.Count == 1)
            {
                ftpCreds.isFtpEnabled = Convert.ToBoolean(dtInteg.Rows[0]["IsFTPEnabled"]);
                ftpCreds.protocol = dtInteg.Rows[0]["FTPProtocol"].ToString();
                ftpCreds.host = dtInteg.Rows[0]["FTPHost"].ToString();
                ftpCreds.username = dtInteg.Rows[0]["FTPUsername"].ToString();
                ftpCreds.password = dtInteg.Rows[0]["FTPPassword"].ToString();
                // IFNULL in the query turns a NULL port into 0, so Convert.ToInt32 never receives
                // DBNull.
                ftpCreds.port = Convert.ToInt32(dtInteg.Rows[0]["FTPPort"]);
                ftpCreds.isSendZipFile = Convert.ToBoolean(dtInteg.Rows[0]["IsSendZipFile"]);
            }
            else
            {
                ftpCreds.isFtpEnabled = false;
            }

            MySqlConnection cn = new MySqlConnection(DataAccess.ConnectionString());

            // 2. Create Export
            string FinalFile = objExport.CreateExport(CurrentYear, cn, ftpCreds);

            // 3. Serve the file to the User
            string downloadFileName = Path.GetFileName(FinalFile);

            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + downloadFileName);
            Response.ContentType = "application/zip";

            using (FileStream fs = File.OpenRead(FinalFile))
            {
                // The file is copied in 8 KB chunks, so the whole zip is never held in memory at
                // once.
                byte[] buffer = new byte[8192];
                int bytesRead;
                while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) > 0)
                {
                    Response.OutputStream.Write(buffer, 0, bytesRead);
                }
            }
            Response.Flush();
            // Ending the response stops the rest of the page lifecycle, so no page markup is added
            // after the zip bytes.
            Response.End();
        }

        protected void txt_file_location_TextChanged(object sender, EventArgs e)
        {
            MySqlConnection cn = new MySqlConnection(DataAccess.ConnectionString());
            // This runs on a postback only when the text box value has changed, and saves the new
            // location at once.
            GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, "Microsoft_School_Data_ExportLocation", txt_file_location.Text, cn);
        }

        protected void txt_file_name_TextChanged(object sender, EventArgs e)
        {
            MySqlConnection cn = new MySqlConnection(DataAccess.ConnectionString());
            GalmeNia.Common_thread_safe.SaveKeyValueToPreference(0, -1, "Microsoft_School_Data_FileName", txt_file_name.Text, cn);
        }
    }
}
