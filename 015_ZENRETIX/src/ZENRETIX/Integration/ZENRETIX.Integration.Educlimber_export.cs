/*
 * Web Forms page that gives staff a vendor export as a zip download. On first load it shows the
 * target zip path reported by Educlimber_out. Both export buttons call ExportData, which reads the
 * FTP settings for vendor 20, asks Educlimber_out to build either the data zip or the photo zip,
 * and streams that file back as an attachment. The photo button is registered as a full postback
 * control, because a file download cannot be returned through a partial update.
 */
using System;
using System.Data;
using System.IO;
using MySql.Data.MySqlClient;
using Ionic.Zip;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.Hosting;
using BririVio;
using System.Net.Mail;

namespace ZENRETIX.Integration
{
    public class Educlimber_export : System.Web.UI.Page
    {
        protected Panel pnl_indistrict;
        protected Label lbl_indistrict;
        protected Panel pnl_notindistrict;
        protected Label lbl_info;
        protected Button btn_export_photos;
        protected Label lbl_where1;
        protected Label lbl_where2;
        protected progress ucProgress;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Set the ScriptManager to be aware of all the buttons that cause a postback.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_export_photos);

            if (!Page.IsPostBack)
            {
                string yearXXYY = Session["currentSQLYear"].ToString();
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                Educlimber_out eduout = new Educlimber_out();
                // The path is used only for display in lbl_where2; nothing is written on page
                // load.
                string zipFilePath = eduout.GetExportPathAndFilename(yearXXYY, myConnection);

                lbl_where2.Text = zipFilePath;

                CurrentUserSettings.GetCurrentUserPriv(8);
            }
        }
        protected void btn_export_OnClick(object sender, EventArgs e)
        {
            ExportData(false);
        }
        protected void btn_export_photos_Click(object sender, EventArgs e)
        {
            ExportData(true);
        }

        /// <summary>
        /// is_photo_export selects between CreateExport_Photos and CreateExport; both return the
        /// path of the zip to send.
        /// </summary>
        protected void ExportData(bool is_photo_export)
        {
            string yearXXYY = Session["currentSQLYear"].ToString();
            Educlimber_out eduout = new Educlimber_out();          

            string integrations_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Uses the default connection of TelmeLio.DataAccess. Unless exactly one enabled,
            // FTP-enabled row exists for vendor 20, FTP stays off.
            DataTable dt_export = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + integrations_table + " WHERE IsEnabled=1 AND VendorID=20 AND IsFTPEnabled=1;");
            ExportUtilities_thread_safe.FTPExportCredentials ftp_creds;
            ftp_creds = new ExportUtilities_thread_safe.FTPExportCredentials();
            if (dt_export.Rows.Count == 1)
            {
                ftp_creds.isFtpEnabled = Convert.ToBoolean(dt_export.Rows[0]["IsFTPEnabled"]);
                ftp_creds.protocol = dt_export.Rows[0]["FTPProtocol"].ToString();
                ftp_creds.host = dt_export.Rows[0]["FTPHost"].ToString();
                ftp_creds.username = dt_export.Rows[0]["FTPUsername"].ToString();
                ftp_creds.password = dt_export.Rows[0]["FTPPassword"].ToString();
                ftp_creds.port = Convert.ToInt32(dt_export.Rows[0]["FTPPort"]);
            }
            else
            {
                ftp_creds.isFtpEnabled = false;
            }

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string zipFilePath;
            if (is_photo_export)
            {
                zipFilePath = eduout.CreateExport_Photos(yearXXYY, myConnection, ftp_creds);
            }
            else
            {
                zipFilePath = eduout.CreateExport(yearXXYY, myConnection, ftp_creds);
            }
            
            string file_name = System.IO.Path.GetFileName(zipFilePath);

            // Clear drops the buffered page output so that only the zip bytes are sent; End then
            // stops further page processing.
            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
            Response.ContentType = "application/zip";

            using (var fileStream = File.OpenRead(zipFilePath))
            {
                byte[] buffer = new Byte[8192];
                int bytesRead;
                while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    Response.OutputStream.Write(buffer, 0, bytesRead);
                }
            }
            Response.Flush();
            Response.End();
        }

        protected void txt_sftp_path_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
