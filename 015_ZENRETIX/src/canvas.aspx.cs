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

public partial class canvas : System.Web.UI.Page
{
    const string IntegrationWorkingIn = "CanvasExport";
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {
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

            //  database connection
            MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

            // Get paths for export and SFTP server
            var exporter = new ZENRETIX.Integration.canvas_output();
            string exportPathAndFilename = exporter.GetExportPathAndFilename(yearXXYY, myConSelect);

            // Display on Page
            lbl_where2.Text = exportPathAndFilename;

            //  preferences default
            LoadPreferences(myConSelect);

            //  Load buildings included section with names
            DataTable dt = LoadBuildingsIncluded(yearXXYY, myConSelect);
            rpt_buildings.DataSource = dt;
            rpt_buildings.DataBind();

            int currUserID_Integrations = CurrentUserSettings.GetCurrentUserPriv((int)CurrentUserSettings.PrivilegeIDs.Integrations);
        }

    }

    protected void btn_export_OnClick(object sender, System.EventArgs e)
    {
        //  Get selected administration year from Session
        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        //  database connection
        MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

        //  get canvas exporter ready
        var exporter = new ZENRETIX.Integration.canvas_output();
        var creds = GetSFTPCreds(yearXXYY, myConSelect);  // get credentials

        //  what to send
        ZENRETIX.Integration.SFTP_Default_Values.Canvas_Files_to_Send FilesToSend = LoadPreferences(myConSelect);

        //  create export

        var filePath = exporter.CreateExport(yearXXYY, myConSelect, creds, FilesToSend, out string sftp_results);
        var fileName = Path.GetFileName(filePath);

        if (creds.isFtpEnabled)
        {
            // Display on Page
            lbl_sftp_upload.Text = sftp_results;
            lbl_sftp_upload.Visible = true;
        }


        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/zip";

        using (FileStream fs = File.OpenRead(filePath))
        {
            byte[] bytes = new byte[8192];

            int bytesRead;
            while ((bytesRead = fs.Read(bytes, 0, bytes.Length)) > 0)
            {
                Response.OutputStream.Write(bytes, 0, bytesRead);
            }
        }
        Response.Flush();
        Response.End();
    }

    protected ExportUtilities_thread_safe.FTPExportCredentials GetSFTPCreds(string yearXXYY, MySqlConnection myConnection)
    {
        //  read the vendor's FTP settings for the selected year
        string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(SqlTableDefinitions_Thread_Safe.SqlTablenames.Integrations, yearXXYY);
        DataTable dt_credentials = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort " +
            $"FROM {tableName} WHERE IsEnabled=1 AND VendorID={(int)ZENRETIX.Integration.ScheduledIntegrationProtocols.VendorTypes.Canvas} AND IsFTPEnabled=1;", myConnection);

        var credentials = new ExportUtilities_thread_safe.FTPExportCredentials();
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

    protected void txt_sftp_path_TextChanged(object sender, EventArgs e)
    {
        string str_sftp_path = Common_thread_safe.StringCleaner(txt_sftp_path.Text);

        //  database connection
        MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

        // save path export as preference
        var buildingNumber = -1; // not building dependent
        var district = 0; // school = -1 / district = 0
        Common_thread_safe.SaveKeyValueToPreference(district, buildingNumber, $"{IntegrationWorkingIn}_ExportLocation", str_sftp_path, myConSelect);

    }

    protected void cb_include_CheckedChanged(object sender, System.EventArgs e)
    {
        var checkBox = (CheckBox)sender; // Cast the sender to a CheckBox
        var setting = checkBox.Text;
        var bEnabled = checkBox.Checked;

        //  database connection
        MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

        // district-wide settings to save as preference
        var buildingNumber = -1; // not building dependent
        var district = 0; // school = -1 / district = 0

        // save export setting to table as prefernece
        Common_thread_safe.SaveKeyValueToPreference(district, buildingNumber, $"{IntegrationWorkingIn}_sftp_{setting}", bEnabled.ToString(), myConSelect);
    }

    protected static DataTable LoadBuildingsIncluded(string yearXXYY, MySqlConnection myConnection)
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("Checked", typeof(bool));
        dt.Columns.Add("DbBuildingNumber", typeof(string));
        dt.Columns.Add("BuildingName", typeof(string));

        DataTable dt_DBSchoolsInfo = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
        if (dt_DBSchoolsInfo.Rows.Count > 0)
        {
            //  license information, nugget-based
            Int16 wholelist_Count = 0;
            bool bSkipMe = false;
            Lic_Specs_thread_safe.SchoolSpecsData[] xNuggetSchoolsInfo = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            xNuggetSchoolsInfo = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out wholelist_Count, myConnection);

            for (Int16 i = 0; i < wholelist_Count; i++)
            {
                int lic_number = System.Convert.ToInt16(xNuggetSchoolsInfo[i].lic_Number);
                if (lic_number != 0)
                {
                    //  include current building
                    string lic_Name = xNuggetSchoolsInfo[i].lic_Name.ToString();

                    DataRow drBuilding = dt.NewRow();
                    drBuilding["DbBuildingNumber"] = lic_number;
                    if (lic_Name.Contains("'"))
                    {
                        lic_Name = lic_Name.Replace("'", "");
                    }
                    drBuilding["BuildingName"] = lic_Name;
                    dt.Rows.Add(drBuilding);

                    //  get Enable status from preferences
                    var setting = $"{IntegrationWorkingIn}_included_{lic_number}";
                    if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, setting, "", myConnection), out bool enabled))
                        enabled = true; // default if NO is checked or transalation fails

                    // update datatable
                    if (bSkipMe)
                    {
                        dt.Rows[i - 1]["Checked"] = enabled;
                    }
                    else
                    {
                        dt.Rows[i]["Checked"] = enabled;
                    }
                }
                else
                    bSkipMe = true;
            }
        }

        return dt;
    }

    protected void cb_buildings_CheckedChanged(object sender, System.EventArgs e)
    {
        CheckBox cb = (CheckBox)sender;
        string buildingName = Common_thread_safe.StringCleaner(cb.Text);


        //  Get selected administration year from Session
        string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        //  database connection
        MySqlConnection myConSelect = new MySqlConnection(DataAccess.ConnectionString());

        //  get datatable of buildings - DB index is stored in it
        //  Load buildings included section with names
        DataTable dt = LoadBuildingsIncluded(yearXXYY, myConSelect);

        DataRow[] rows;
        rows = dt.Select("BuildingName = '" + buildingName + "'");
        if (rows.Length > 0)
        {
            // save settings as preference
            var building_DB_index = System.Convert.ToInt32(rows[0]["DbBuildingNumber"]);
            var setting = $"{IntegrationWorkingIn}_included_{building_DB_index}";
            var str_value = cb.Checked.ToString();
            Common_thread_safe.SaveKeyValueToPreference(0, -1, setting, str_value, myConSelect);
        }
    }

    protected ZENRETIX.Integration.SFTP_Default_Values.Canvas_Files_to_Send LoadPreferences(MySqlConnection myConnection)
    {
        var FilesToSend = new ZENRETIX.Integration.SFTP_Default_Values.Canvas_Files_to_Send();

        var buildingNumber = -1; // not building dependent
        var district = 0; // school = -1 / district = 0

        //  Check these for user's preference

        string setting = cb_users.Text;
        //  get Export to SFTP setting from preferences
        if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(district, buildingNumber, $"{IntegrationWorkingIn}_sftp_{setting}", "true", myConnection), out bool enabled))
            enabled = true; // default if NO is checked or transalation fails
        cb_users.Checked = enabled;
        FilesToSend.users = enabled;

        setting = cb_terms.Text;
        //  get Export to SFTP setting from preferences
        if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(district, buildingNumber, $"{IntegrationWorkingIn}_sftp_{setting}", "true", myConnection), out enabled))
            enabled = true; // default if NO is checked or transalation fails
        cb_terms.Checked = Convert.ToBoolean(enabled);
        FilesToSend.terms = enabled;

        setting = cb_courses.Text;
        //  get Export to SFTP setting from preferences
        if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(district, buildingNumber, $"{IntegrationWorkingIn}_sftp_{setting}", "true", myConnection), out enabled))
            enabled = true; // default if NO is checked or transalation fails
        cb_courses.Checked = Convert.ToBoolean(enabled);
        FilesToSend.courses = enabled;

        setting = cb_sections.Text;
        //  get Export to SFTP setting from preferences
        if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(district, buildingNumber, $"{IntegrationWorkingIn}_sftp_{setting}", "true", myConnection), out enabled))
            enabled = true; // default if NO is checked or transalation fails
        cb_sections.Checked = Convert.ToBoolean(enabled);
        FilesToSend.sections = enabled;

        setting = cb_enrollments.Text;
        //  get Export to SFTP setting from preferences
        if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(district, buildingNumber, $"{IntegrationWorkingIn}_sftp_{setting}", "true", myConnection), out enabled))
            enabled = true; // default if NO is checked or transalation fails
        cb_enrollments.Checked = Convert.ToBoolean(enabled);
        FilesToSend.enrollments = enabled;

        // get the preference for export location
        string str_exportLocation = Common_thread_safe.LoadKeyValueFromPreference(district, buildingNumber, $"{IntegrationWorkingIn}_ExportLocation", "", myConnection);
        txt_sftp_path.Text = str_exportLocation;

        return FilesToSend;
    }


}
