/*
 * Builds an export zip through tableau_output and streams it to the browser as a download. On the
 * first request, Page_Load shows where the export is written. The export click loads the vendor-7
 * FTP settings for the session year, passes them to CreateExport and copies the returned zip into
 * the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using BririVio;
using static BririVio.Global_Variables;
using System.IO;
using SolviVex;
using Ionic.Zip;

public partial class tableau : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A full postback is needed so the click can replace the response with the zip download.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);
        if (!Page.IsPostBack)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            tableau_output Tableau = new tableau_output();
            string path_and_filename = Tableau.GetExportPathAndFilename(yearXXYY, myConnection);
            lbl_where2.Text = path_and_filename;
            CurrentUserSettings.GetCurrentUserPriv(8);

        }
    }

    protected void btn_export_OnClick(object sender, EventArgs e)
    {
        
        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        tableau_output Tableau = new tableau_output();

        string integrationsVendorTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        // IsEnabled and IsFTPEnabled are filtered in SQL, so a vendor with either flag off returns
        // no row.
        System.Data.DataTable tableauvendorRow = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + integrationsVendorTable + " WHERE IsEnabled=1 AND VendorID=" + 7 + " AND IsFTPEnabled=1;");
        ExportUtilities_thread_safe.FTPExportCredentials ftp_creds_Tableau = new ExportUtilities_thread_safe.FTPExportCredentials();
        // Credentials are filled only when exactly one row matches; zero or several rows leave FTP
        // disabled for CreateExport.
        if (tableauvendorRow.Rows.Count == 1)
        {
            ftp_creds_Tableau.isFtpEnabled = Convert.ToBoolean(tableauvendorRow.Rows[0]["IsFTPEnabled"]);
            ftp_creds_Tableau.protocol = tableauvendorRow.Rows[0]["FTPProtocol"].ToString();
            ftp_creds_Tableau.host = tableauvendorRow.Rows[0]["FTPHost"].ToString();
            ftp_creds_Tableau.username = tableauvendorRow.Rows[0]["FTPUsername"].ToString();
            ftp_creds_Tableau.password = tableauvendorRow.Rows[0]["FTPPassword"].ToString();
            ftp_creds_Tableau.port = Convert.ToInt32(tableauvendorRow.Rows[0]["FTPPort"]);
        }
        else
            ftp_creds_Tableau.isFtpEnabled = false;

        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Returns the path of the zip it built; that file name becomes the download name.
        string nameOfTempZip = Tableau.CreateExport(yearXXYY, myConnection, ftp_creds_Tableau);
        string zipFilename = Path.GetFileName(nameOfTempZip);

        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + zipFilename);
        Response.ContentType = "application/zip";

        // write the file to the response 
        using (FileStream fileStream = File.OpenRead(nameOfTempZip))
        {
            // buffer to read chunks of the file.
            Byte[] buffer = new byte[8192];
            int length;

            //Keep reading until there is no data remaining.
            while ((length = fileStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                Response.OutputStream.Write(buffer, 0, length);
            }
        }
        // Flush sends the last bytes, then End stops the request so no page markup is appended to
        // the zip.
        Response.Flush();
        Response.End();
    }
}
