/*
 * Runs the bus data import for one integration vendor and shows its results. The file-name base
 * and import location are kept as preferences: they are loaded on first view and saved whenever
 * either text box changes. The import button reads FTP settings from the year's Integrations
 * table, runs import_privaro_bus.ImportData, and shows each line of its results file in a grid. A
 * second button downloads the latest results file from the path the importer reports.
 */
using FileHelpers;
using FileHelpers.Dynamic;
using System;
using System.Data.SqlTypes;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using static ZENRETIX.progress;
using static ZENRETIX.SqlTableDefinitions_Thread_Safe;
using GalmeNia;
using TelmeLio;
using System.Data;
using MySql.Data.MySqlClient;


namespace ZENRETIX
{
    public partial class privaro_bus_import : System.Web.UI.Page
    {
            protected void Page_Load(object sender, EventArgs e)
            {
                // Fills the boxes only on first load, so a postback does not overwrite what the
                // user just typed.
                if (!Page.IsPostBack) { // do initial load
                    // Load File Name preferences 
                    MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
                    txt_file_name_base.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "BusImport_FilenameBase", "", myConnection);
                    txt_import_location.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "BusImport_ImportLocation", "", myConnection);
                }
            }

        /// <summary>
        /// Builds a one-field record class with no header row and empty lines kept, so every line
        /// of the results text becomes one row in the Result column.
        /// </summary>
        protected DataTable ResultsFileContentsToTable(string fileContentStr)
        { 
            FileHelpers.Dynamic.DelimitedClassBuilder cb = new
                FileHelpers.Dynamic.DelimitedClassBuilder("Results", ",");
            cb.IgnoreEmptyLines = false;
            cb.IgnoreFirstLines = 0;

            // Add all the fields from the export (there is no header row)
            string field_0 = "Result";
            cb.AddField(field_0, typeof(string));

            return VelleLor.TextUtilities.StringToDataTable(fileContentStr, cb.CreateRecordClass());
        }



        protected void btn_download_latest_results_Click(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            var importer = new import_privaro_bus();

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // The importer supplies the results file path for the session's year.
            string responseDownloadFilename = importer.GetExportPathAndFilename(yearXXYY, myConnection);

            string fileName = Path.GetFileName(responseDownloadFilename);

            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
            Response.ContentType = "application/octet-stream";

            try
            {
                // TransmitFile sends the file without loading it into memory. A missing file ends
                // in the catch block, which writes the error text instead.
                Response.TransmitFile(responseDownloadFilename);
            }
            catch (Exception ex)
            {
                Response.Write("An error occurred opening the results file for download.  " + ex.Message);
            }

            Response.Flush();
            Response.End();
        }

        protected void btn_auto_import_click(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            var importer = new import_privaro_bus();

            // Get FTP credentials so they can be passed into the SpillDataTable function
            string tableIntegrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Selects the FTP settings for VendorID 9 with FTP turned on. IsEnabled IN (0,1) lets
            // a row match whether the integration itself is enabled or not.
            DataTable dt_ftpInfo = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + tableIntegrations + " WHERE IsEnabled IN (0,1) AND VendorID=9 AND IsFTPEnabled=1;");

            ExportUtilities_thread_safe.FTPExportCredentials ftpCredentials = new ExportUtilities_thread_safe.FTPExportCredentials();

            // Exactly one matching row is required. With zero rows or several, FTP is marked off
            // and the other credential fields keep their defaults.
            if (dt_ftpInfo.Rows.Count == 1)
            {
                ftpCredentials.isFtpEnabled = Convert.ToBoolean(dt_ftpInfo.Rows[0]["IsFTPEnabled"]);
                ftpCredentials.protocol = dt_ftpInfo.Rows[0]["FTPProtocol"].ToString();
                ftpCredentials.host = dt_ftpInfo.Rows[0]["FTPHost"].ToString();
                ftpCredentials.username = dt_ftpInfo.Rows[0]["FTPUsername"].ToString();
                ftpCredentials.password = dt_ftpInfo.Rows[0]["FTPPassword"].ToString();
                // The query turns a NULL port into 0 through IFNULL, so this conversion does not
                // fail on DBNull.
                ftpCredentials.port = Convert.ToInt32(dt_ftpInfo.Rows[0]["FTPPort"]);
            }
            else
            {
                ftpCredentials.isFtpEnabled = false;
            }

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            string responseDownloadFilename = importer.ImportData(yearXXYY, myConnection, ftpCredentials);
            string fileName = Path.GetFileName(responseDownloadFilename);

            // Reads back the results file whose path ImportData returned. An import that produced
            // no file makes ReadAllText throw.
            string contents = System.IO.File.ReadAllText(responseDownloadFilename);

            // 1. Convert the results to a table
            DataTable dt = ResultsFileContentsToTable(contents);

            // When there are no result lines, the grid keeps whatever it showed before.
            if (dt.Rows.Count > 0)
            {
                // 2. Format/display the info
                gv_import.DataSource = dt;
                gv_import.DataBind();
                gv_import.Visible = true;
            }
        }

        protected void txt_import_location_TextChanged(object sender, EventArgs e)
        {
            // The cleaned text is saved under the same preference key that Page_Load reads back.
            string locStr = Common_thread_safe.StringCleaner(txt_import_location.Text);
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            Common_thread_safe.SaveKeyValueToPreference(0, -1, "BusImport_ImportLocation", locStr, myConnection);
        }

        protected void txt_file_name_base_TextChanged(object sender, EventArgs e)
        {

            string lastfileBaseStr = Common_thread_safe.StringCleaner(txt_file_name_base.Text);

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            Common_thread_safe.SaveKeyValueToPreference(0, -1, "BusImport_FilenameBase", lastfileBaseStr, myConnection);
        }

    }
}
