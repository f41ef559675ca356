/*
 * Lets a district-level user pull data from a Canvas SFTP server and then view or download the
 * results. The first load fills two text boxes from district-wide preferences, or from the
 * constants below if none are saved. Editing either box writes the cleaned text back under the
 * same key. The import button reads the FTP row for this page's vendor ID from the selected year's
 * integrations table, passes those credentials to Canvas_In.ImportData and binds the returned
 * table to the grid. The download button asks Canvas_In for its results path and sends that file
 * to the browser.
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
using Ionic.Zip;
using ExportUtilities_thread_safe;

public partial class canvas_import : System.Web.UI.Page
{
    /// <summary>
    /// These values are used only when no preference has been saved for the key yet.
    /// </summary>
    const string default_file_name_base = "SIS Submission Report";
    const string default_directory = @"/Grades";
    /// <summary>
    /// A vendor row must carry this VendorID in the integrations table to supply credentials.
    /// </summary>
    const int CanvasImportVendorID = 31;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Preferences load only on the first request, so on a postback the boxes keep whatever the
        // user typed.
        if (!Page.IsPostBack)
        {
            //  database connection
            MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

            //  preferences default
            this.txt_file_name_base.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "CanvasImport_GradeItems_FilenameBase", default_file_name_base, myConSelect);
            // Arguments 0 and -1 mark a district-wide setting that does not depend on a building.
            // The TextChanged handlers below write these same two keys.
            this.txt_export_location.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "CanvasImport_GradeItems_ExportLocation", default_directory, myConSelect);

            update_panel_main.Update();
        }

    }


    protected void btn_import_Click(object sender, System.EventArgs e)
    {
        //  Get selected administration year from Session
        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        // Create a connection object and open the connection
        MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

        //  get canvas importer ready
        var creds = GetSFTPCreds(yearXXYY, myConSelect);  // get credentials
        var importer = new ZENRETIX.Integration.Canvas_In();

        // import data
        importer.ImportData(yearXXYY, myConSelect, creds, out DataTable dt_results);

        // The grid stays hidden until an import has run and bound a result table.
        gv_import.DataSource = dt_results;
        gv_import.DataBind();
        this.gv_import.Visible = true;
    }

    protected ExportUtilities_thread_safe.FTPExportCredentials GetSFTPCreds(string yearXXYY, MySqlConnection myConnection)
    {
        //  read the vendor's FTP settings for the selected year
        string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(SqlTableDefinitions_Thread_Safe.SqlTablenames.Integrations, yearXXYY);
        // The filter on IsEnabled=1 and IsFTPEnabled=1 means a vendor row that exists but is
        // switched off returns nothing. The count check below treats that as FTP disabled.
        DataTable dt_credentials = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort " +
            $"FROM {tableName} WHERE IsEnabled=1 AND VendorID={CanvasImportVendorID} AND IsFTPEnabled=1;", myConnection);

        var credentials = new ExportUtilities_thread_safe.FTPExportCredentials();
        // Exactly one matching row is required; zero rows and several rows both go to the else
        // branch.
        if (dt_credentials.Rows.Count == 1)
        {
            DataRow row = dt_credentials.Rows[0];
            credentials.isFtpEnabled = System.Convert.ToBoolean(row["IsFTPEnabled"]);
            credentials.protocol = row["FTPProtocol"].ToString();
            credentials.host = row["FTPHost"].ToString();
            credentials.username = row["FTPUsername"].ToString();
            credentials.password = row["FTPPassword"].ToString();
            credentials.port = System.Convert.ToInt32(row["FTPPort"]);
            credentials.isPrivateKey = true;
        }
        else
        {
            credentials.isFtpEnabled = false;
        }

        return credentials;
    }

    protected void btn_showhide_config_Click(object sender, EventArgs e)
    {
        // Toggles the configuration area and changes the button caption to name the next action.
        if (ph_config.Visible == true)
        {
            this.ph_config.Visible = false;
            this.btn_showhide_config.Text = "Edit Configuration...";
        }
        else
        {
            this.ph_config.Visible = true;
            this.btn_showhide_config.Text = "Hide Configuration...";
        }

    }

    protected void txt_file_name_base_TextChanged(object sender, EventArgs e)
    {
        // The text is cleaned before saving, and Page_Load shows the stored value on the next
        // first load.
        string str_filename_base = Common_thread_safe.StringCleaner(txt_file_name_base.Text);

        //  database connection
        MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

        //  save
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "CanvasImport_GradeItems_FilenameBase", str_filename_base, myConSelect);

    }

    protected void txt_export_location_TextChanged(object sender, EventArgs e)
    {
        string str_export_location = Common_thread_safe.StringCleaner(txt_export_location.Text);

        //  database connection
        MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

        //  save
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "CanvasImport_GradeItems_ExportLocation", str_export_location, myConSelect);

    }

    protected void btn_download_latest_results_Click(object sender, System.EventArgs e)
    {
        //  Get selected administration year from Session
        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        //  get canvas importer ready
        var importer = new ZENRETIX.Integration.Canvas_In();

        // Create a connection object and open the connection
        MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

        // Get paths for file location
        string filePath = importer.GetExportPathAndFilename(yearXXYY, myConSelect);
        // The path comes from Canvas_In and is not tied to an import in this request, so this
        // button does not need an import to run first.
        string fileName = Path.GetFileName(filePath);

        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/octet-stream";
        try
        {
            // A failure here is caught and its message is written into the body. That body still
            // carries the attachment header and octet-stream type set above.
            Response.TransmitFile(filePath);
        }
        catch (Exception ex)
        {
            Response.Write("An error occurred opening the results file for download.  " + ex.Message);
        }

        // End stops the rest of the page lifecycle, so no page markup is added after the file.
        Response.Flush();
        Response.End();
    }


}
