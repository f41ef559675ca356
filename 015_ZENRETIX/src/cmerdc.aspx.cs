/*
 * Builds a CMEanalytics export for the building the user is in and returns it as a zip download.
 * On first load, a session not logged into the district gets the not-in-district panel and then
 * sees the exporter's path for the current building. A district session gets the in-district
 * panel, and the method returns there. The export handler reads the vendor's FTP row for the
 * selected year and takes the state from the building-specs entry at index 0. It passes year,
 * building, state, building specs and credentials to cmerdc_output.CreateExport, then streams the
 * resulting file.
 */
using ZENRETIX.Integration;
using GalmeNia;
using TelmeLio;
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.Diagnostics.Eventing.Reader;
using System.Xml.Schema;
using ExportUtilities_thread_safe;

public partial class cmerdc : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        // A full postback for the export button lets its handler send the zip as the whole
        // response.
        scriptManager.RegisterPostBackControl(btn_export);


        if (!Page.IsPostBack)
        {
            // The two branches set opposite panels, and only the else branch returns, so path
            // loading runs only for a session that is not in the district.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            //  Get selected administration year from Session
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

            //  Get building number 
            int buildingNumber = System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            //  database connection
            MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

            // Get paths for export and SFTP server
            var exporter = new ZENRETIX.Integration.cmerdc_output();
            string exportPathAndFilename = exporter.GetExportPathAndFilename(yearXXYY, buildingNumber, myConSelect);

            // Display on Page
            lbl_where2.Text = exportPathAndFilename;

            int currUserID_Integrations = CurrentUserSettings.GetCurrentUserPriv((int)CurrentUserSettings.PrivilegeIDs.Integrations);
        }

    }

    protected void btn_export_OnClick(object sender, System.EventArgs e)
    {
        //  Get selected administration year from Session
        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        //  Get building number 
        int buildingNumber = System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        //  get CMERDC exporter ready
        var exporter = new ZENRETIX.Integration.cmerdc_output();

        string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(SqlTableDefinitions_Thread_Safe.SqlTablenames.Integrations, yearXXYY);
        // Only a row for this vendor type that is enabled and has FTP enabled matches, read from
        // the year-specific table.
        DataTable dt_credentials = DataAccess.RunSqlQuerywithDataTable($"SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM {tableName} WHERE IsEnabled=1 AND VendorID={(int)ZENRETIX.Integration.ScheduledIntegrationProtocols.VendorTypes.CMEanalytics} AND IsFTPEnabled=1;");

        ExportUtilities_thread_safe.FTPExportCredentials credentials = new ExportUtilities_thread_safe.FTPExportCredentials();
        // Exactly one row fills the credentials; zero rows or several leave isFtpEnabled false.
        if (dt_credentials.Rows.Count==1)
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

        //  Build State by grabbing the state from the District-Level record at module load
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // Create a connection object and open the connection
        MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());
        // Unlike the Canvas and Clever pages, this call takes the building number, state and
        // current building specs, and it returns only the file path with no SFTP result text.
        var filePath = exporter.CreateExport(yearXXYY, buildingNumber, myConSelect, state, Lic_Specs.CurrentBuildingSpecs(),credentials);
        var fileName = Path.GetFileName(filePath);

        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/zip";

        // The file is copied in 8,192-byte reads until Read returns 0. A file of exactly 16,384
        // bytes takes two full writes, and a third read ends the loop.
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
        // End halts further page processing so no markup follows the file.
        Response.End();
    }

}
