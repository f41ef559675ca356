/*
 * Drives a two-stage Schoology grade import page: a file is analyzed first, then imported on a
 * later postback. The file arrives either as a browser upload or as an SFTP download.
 * StartAnalyzing parses and analyzes it and leaves both the raw table and the analyzed table in
 * Session, where btn_import_Click picks them up and passes them to SFTP_Imports.ImportTheData.
 * Settings such as the file name base, export location, API key and secret, and the building and
 * grading-period ID maps are key/value preferences with keys prefixed "SchoologyImport_". The
 * change handlers and save buttons write them, and Page_Load and the analyze and import paths read
 * them back. A separate button runs the auto-import through schoology_in and shows the lines of
 * its results file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;
using ZENRETIX_Radar_Classes;
using System.Net;
using System.Text;
using RestSharp;
using Newtonsoft.Json;
using ZENRETIX.Radar.Global;

public partial class schoology_import : System.Web.UI.Page
{
    /// <summary>
    /// Passed as the integration name to every SFTP_Imports helper this page calls (download,
    /// parse, analyze and import), so all stages of one run use the same name.
    /// </summary>
    private const string IntegrationWorkingIn = "SchoologyImport";
    /// <summary>
    /// Fallback export location and file name base: Page_Load shows them when nothing is stored,
    /// and the SFTP download receives them as its defaults.
    /// </summary>
    private const string Integration_default_key_value_export_location = "/upload";
    private const string Integration_default_key_value_file_name = "ExportToZENRETIX";

    /// <summary>
    /// Does all setup inside the !IsPostBack block, so it runs only on the first request; later
    /// postbacks rely on the controls keeping their own state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // Fetched before the IsPostBack check because the async postback timeout is set on it at
        // the end of the first-load block.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        if (!IsPostBack)
        {
            update_panel_main.Update();

            // Import stays disabled until an analysis has stored a file table in Session:
            // StartAnalyzing enables the button and btn_import_Click disables it again.
            lbl_file.Visible = false;
            btn_import.Enabled = false;

            // One connection object is built here and passed to every preference read and map
            // loader below.
            var myConnection = new MySqlConnection(DataAccess.ConnectionString());

            // The argument after each preference key is the value to fall back on, so a fresh
            // install shows ExportToZENRETIX and /upload.
            this.txt_file_name_base.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_GradeItems_FilenameBase", Integration_default_key_value_file_name, myConnection);
            this.txt_export_location.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_GradeItems_ExportLocation", Integration_default_key_value_export_location, myConnection);

            // The school-mapping panel is shown only when the stored lookup value is "1";
            // ddl_school_mapping_SelectedIndexChanged applies the same test when the choice
            // changes.
            this.ddl_school_mapping.SelectedValue = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_SchoolLookup", "0", myConnection);
            this.ph_school_mapping.Visible = (ddl_school_mapping.SelectedValue == "1");
            this.ph_grading_period_mapping.Visible = true;

            // This stored value is read again in gv_analyze_RowDataBound to choose the header text
            // of the analysis grid's second column.
            this.ddl_course_section_mapping.SelectedValue = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_CourseSectionLookup", "0", myConnection);

            //Handle parts of screen that must show ALL records
            string yearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            // Both grids list every building and every term, mapped or not, so blank IDs can be
            // filled in and saved through btn_save_schools_Click and
            // btn_save_grading_periods_Click.
            LoadAllBuildingsMap(yearXXYY, myConnection);
            LoadAllGradingPeriodsMap(yearXXYY, myConnection);

            // Key, secret and resource path are used by btn_ask_schoology_grading_periods_Click;
            // the resource falls back to the auto-import course configuration path.
            this.txt_consumer_key.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_ConsumerKey", "", myConnection);
            this.txt_consumer_secret.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_ConsumerSecret", "", myConnection);
            this.txt_resource.Text = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_AskResource", "v1/auto_import/configurations/courses", myConnection);

            // When logged into the district, both analyze buttons are disabled and carry a generic
            // label; otherwise the label names the current building, the same building whose
            // number StartAnalyzing reads from CurrentBuildingSpecs.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                btn_analyze.Text = "Analyze (Current Building)";
                btn_analyze.Enabled = false;
                btn_analyze_from_ftp.Text = "Analyze SFTP File (Current Building)";
                btn_analyze_from_ftp.Enabled = false;
            }
            else
            {
                btn_analyze.Text = "Analyze (" + Lic_Specs.CurrentBuildingSpecs().lic_Name + ")";
                btn_analyze_from_ftp.Text = "Analyze SFTP File (" + Lic_Specs.CurrentBuildingSpecs().lic_Name + ")";
            }
            // The property is in seconds, so 15 * 60 gives 900.
            scriptManager.AsyncPostBackTimeout = 15 * 60;   //15 minutes set here for AsyncPostBackTimeout to combat the default timeout of 90 seconds, which was not enough time for the import process to run.
        }
    }

    /// <summary>
    /// This handler and the other change handlers save straight to their preference key on the
    /// postback that raised them, so no separate save button is involved; free text is passed
    /// through StringCleaner first.
    /// </summary>
    protected void txt_file_name_base_TextChanged(object sender, EventArgs e)
    {
        string new_value = Common_thread_safe.StringCleaner(txt_file_name_base.Text);

        //Save the changed value to the database
        var myConnection = new MySqlConnection(DataAccess.ConnectionString());
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoologyImport_GradeItems_FilenameBase", new_value, myConnection);
    }
    protected void txt_export_location_TextChanged(object sender, EventArgs e)
    {
        string new_value = Common_thread_safe.StringCleaner(txt_export_location.Text);

        //Save the changed value to the database
        var myConnection = new MySqlConnection(DataAccess.ConnectionString());
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoologyImport_GradeItems_ExportLocation", new_value, myConnection);
    }
    /// <summary>
    /// The dropdown value is stored as it is, and the panel toggle repeats the "1" test used in
    /// Page_Load so the two stay in step.
    /// </summary>
    protected void ddl_school_mapping_SelectedIndexChanged(object sender, EventArgs e)
    {
        string new_value = ddl_school_mapping.SelectedValue;

        //Save the changed value to the database
        var myConnection = new MySqlConnection(DataAccess.ConnectionString());
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoologyImport_SchoolLookup", new_value, myConnection);

        this.ph_school_mapping.Visible = (ddl_school_mapping.SelectedValue == "1");
    }
    /// <summary>
    /// Takes effect the next time gv_analyze binds, when its header row reads this preference
    /// again.
    /// </summary>
    protected void ddl_course_section_mapping_SelectedIndexChanged(object sender, EventArgs e)
    {
        string new_value = ddl_course_section_mapping.SelectedValue;

        //Save the changed value to the database
        var myConnection = new MySqlConnection(DataAccess.ConnectionString());
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoologyImport_CourseSectionLookup", new_value, myConnection);
    }

    /// <summary>
    /// The ask-Schoology handler reads the key and secret from the text boxes themselves, so the
    /// saved values matter only when Page_Load refills the boxes on a later visit.
    /// </summary>
    protected void txt_consumer_key_TextChanged(object sender, EventArgs e)
    {
        string new_value = Common_thread_safe.StringCleaner(txt_consumer_key.Text);

        //Save the changed value to the database
        var myConnection = new MySqlConnection(DataAccess.ConnectionString());
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoologyImport_ConsumerKey", new_value, myConnection);
    }
    protected void txt_consumer_secret_TextChanged(object sender, EventArgs e)
    {
        string new_value = Common_thread_safe.StringCleaner(txt_consumer_secret.Text);

        //Save the changed value to the database
        var myConnection = new MySqlConnection(DataAccess.ConnectionString());
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoologyImport_ConsumerSecret", new_value, myConnection);
    }

    /// <summary>
    /// Only the panel's visibility and the button caption change; the caption names the action the
    /// next click will take.
    /// </summary>
    protected void btn_showhide_config_Click(object sender, EventArgs e)
    {
        if (ph_config.Visible)
        {
            ph_config.Visible = false;
            btn_showhide_config.Text = "Edit Configuration...";
        }
        else
        {
            ph_config.Visible = true;
            btn_showhide_config.Text = "Hide Configuration...";
        }
    }

    /// <summary>
    /// Writes one preference per grid row, keyed by the building number padded to four digits:
    /// building 12 gives "SchoologyImport_Building_0012", the same key that LoadBuildingMap and
    /// LoadAllBuildingsMap read.
    /// </summary>
    protected void btn_save_schools_Click(object sender, EventArgs e)
    {
        var myConnection = new MySqlConnection(DataAccess.ConnectionString());
        for (int i = 0; i < gv_schools.Rows.Count; i++)
        {
            // Convert.ToInt32 throws on a non-numeric building cell, which stops the loop with the
            // earlier rows already saved.
            var ZENRETIXBuilding = Convert.ToInt32(((TextBox)gv_schools.Rows[i].FindControl("txt_zenretix_building")).Text);
            var newSchoologySchoolID = Common_thread_safe.StringCleaner(((TextBox)gv_schools.Rows[i].FindControl("txt_school_id")).Text);

            //Save the changed value to the database
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoologyImport_Building_" + ZENRETIXBuilding.ToString().PadLeft(4, '0'), newSchoologySchoolID, myConnection);
        }
    }
    /// <summary>
    /// Keys combine the session year and the term code padded to two digits, so a row with term
    /// code 5 is saved under a key ending "_05" and an exam row with code 22 under one ending
    /// "_22".
    /// </summary>
    protected void btn_save_grading_periods_Click(object sender, EventArgs e)
    {
        string yearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        var myConnection = new MySqlConnection(DataAccess.ConnectionString());
        for (int i = 0; i < gv_grading_periods.Rows.Count; i++)
        {
            // The term code comes from a hidden field because the visible column holds the term
            // name; LoadAllGradingPeriodsMap fills it, including the exam codes it derives.
            var term_code = Convert.ToInt32(((HiddenField)gv_grading_periods.Rows[i].FindControl("hdn_term_code")).Value);
            var newSchoologyGradingPeriodID = Common_thread_safe.StringCleaner(((TextBox)gv_grading_periods.Rows[i].FindControl("txt_grading_period_id")).Text);

            //Save the changed value to the database
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoologyImport_GradingPeriod_" + yearXXYY + "_" + term_code.ToString().PadLeft(2, '0'), newSchoologyGradingPeriodID, myConnection);
        }
    }

    /// <summary>
    /// Builds an OAuth 1.0 header with the PLAINTEXT method, calls the saved resource path on the
    /// Schoology API, and lists the building and grading-period maps from the reply in div1 so they
    /// can be copied into the mapping grids.
    /// </summary>
    protected void btn_ask_schoology_grading_periods_Click(object sender, EventArgs e)
    {
        //Some information for constructing this query was found here:
        //  https://developers.schoology.com/api-documentation/rest-api-v1/resource/overview
        //  https://developers.schoology.com/api/sdks/php \ simple-oauth-master \ README.md

        string consumerKey = txt_consumer_key.Text;
        string consumerSecret = txt_consumer_secret.Text;

        // Seconds since the Unix epoch, truncated to int.
        int nTimestamp = (int)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
        // The first 13 characters of a new GUID string serve as the nonce, so each request sends a
        // different value.
        string oauth_nonce = Guid.NewGuid().ToString().Substring(0, 13);
        string oauth_timestamp = nTimestamp.ToString();
        // With PLAINTEXT, the signature is the consumer secret, a URL-encoded '&' and an empty
        // token secret, which is why nothing follows "%26".
        string oauth_signature = consumerSecret + "%26";
        string customOAuthHeader = "OAuth realm=\"\",oauth_consumer_key=\"" + consumerKey + "\"," +
                 "oauth_token=\"\",oauth_nonce=\"" + oauth_nonce + "\"," +
                 "oauth_timestamp=\"" + oauth_timestamp + "\"," +
                 "oauth_signature_method=\"PLAINTEXT\",oauth_version=\"1.0\"," +
                 "oauth_signature=\"" + oauth_signature + "\"";

        // ServicePointManager is process-wide, so this setting also applies to other outgoing
        // HTTPS calls from the application after it runs.
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

        var client = new RestClient("https://api.schoology.com");
        var myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // The resource path is saved before the request is sent, so it is kept even if the call or
        // the parsing below fails.
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "SchoologyImport_AskResource", txt_resource.Text, myConnection);

        var request = new RestRequest(txt_resource.Text, Method.GET);
        request.AddHeader("Accept", "application/json");
        request.AddHeader("Authorization", customOAuthHeader);
        
        IRestResponse restResponse = client.Execute(request);
        string responseString = "<table>";
        // Members of the dynamic result are resolved at run time; the loops expect
        // config.custom_settings.custom_field_maps to hold building_nid and grading_periods
        // objects, and they walk each object's properties as name/value pairs.
        dynamic data = JsonConvert.DeserializeObject<dynamic>(restResponse.Content);
        foreach (var building in data.config.custom_settings.custom_field_maps.building_nid)
        {
            // Names and values are HTML-encoded because the finished table is assigned to div1 as
            // raw HTML.
            responseString += "<tr><td>Building: \"" + HttpUtility.HtmlEncode(building.Name.ToString()) + "\" = \"" + HttpUtility.HtmlEncode(building.Value.ToString()) + "\"</td></tr>";
        }
        foreach (var building in data.config.custom_settings.custom_field_maps.grading_periods)
        {
            responseString += "<tr><td>Grading Period: \"" + HttpUtility.HtmlEncode(building.Name.ToString()) + "\" = \"" + HttpUtility.HtmlEncode(building.Value.ToString()) + "\"</td></tr>";
        }
        responseString += "</table>";

        div1.InnerHtml = responseString.ToString();

        update_panel_main.Update();
    }

    /// <summary>
    /// Second stage: sends the tables that StartAnalyzing left in Session to ImportTheData, then
    /// shows the returned table in gv_import and resets the controls for a new file.
    /// </summary>
    protected void btn_import_Click(object sender, EventArgs e)
    {
        // Binding an empty table clears the analysis grid before the import runs.
        gv_analyze.DataSource = new DataTable();
        gv_analyze.DataBind();

        var yearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // zenretixBuilding is the BuildingClientNumber of the first row returned by GetBuildings,
        // not the current building number in bldgNum.
        int zenretixBuilding = Convert.ToInt32(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
        // With school lookup on, an unmapped building ends the import here; LoadBuildingMap has
        // already queued the alert that explains why.
        if (Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_SchoolLookup", "0", myConnection) == "1")
        {
            if (LoadBuildingMap(bldgNum, myConnection) == "")
            {
                return;
            }
        }
        // Passing false builds the full Schoology-ID-to-term-code map from the stored
        // grading-period preferences.
        Dictionary<string, string> gradeperiodsdictionary = LoadGradingPeriodMap(false, yearXXYY, myConnection);

        DataTable myTermDateRanges = null;
        myTermDateRanges = ZENRETIX.Integration.SFTP_Imports.LoadTermDateRanges(yearXXYY, myConnection, bldgNum);

        // Both tables must have been stored by StartAnalyzing on an earlier postback of this
        // session, which is also the only path that enables btn_import.
        DataTable myTelmeLio = (DataTable)Session["ImportScores_ImportFileDT"];                      //   dtImportFile    (for this analyze process, which will become dtFileContents for the import_from process)
        DataTable myDataToImport = (DataTable)Session["SchoologyDataToImport"];                     //   dtFilteredFile  (for this import process)
        if (myTelmeLio.Rows.Count > 0)
        {
            DataTable dtOut = ZENRETIX.Integration.SFTP_Imports.ImportTheData(
                yearXXYY,
                myConnection,
                IntegrationWorkingIn,
                bldgNum,
                myTelmeLio,
                myTermDateRanges,
                myDataToImport,
                gradeperiodsdictionary,
                zenretixBuilding
            );
            
            // Only the raw file table is cleared; the analyzed table stays in Session until a
            // later analysis replaces it.
            Session["ImportScores_ImportFileDT"] = null;

            lbl_file.Text = "";
            lbl_file.Visible = false;
            btn_import.Enabled = false;
            FileUpload1.Visible = true;
            btn_analyze.Enabled = true;
            gv_import.Visible = true;
            gv_analyze.Visible = false;
            gv_import.DataSource = dtOut;
            gv_import.DataBind();
            update_panel_main.Update();
        }
    }
    
    //Show floating categories dropdown on the analysis window
    protected void gv_analyze_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Runs once per grid row. Data rows get a category dropdown filled from the gradebook
        // tables for that row's course, section and term, and the header row takes its second
        // column's text from the course-section lookup setting.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Returns early for a data row that has no bound item.
            if (e.Row.DataItem == null) { return; }  //Ensures this code does not run on the last, empty row...

            var yearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            DropDownList ddl_category = (DropDownList)e.Row.FindControl("ddl_category");
            // Convert.ToInt16 limits the term code, course number and section ID to 32767; a
            // larger value throws while the grid is binding.
            var gradeTermCode = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "grade_term_code"));
            var courseNumber = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "course_number"));
            var courseSectionID = Convert.ToInt16(DataBinder.Eval(e.Row.DataItem, "course_section_id"));
            var categoriesExist = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "categories_exist"));
            var enableDDL = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "enable_category_ddl"));
            var selCategory = Convert.ToString(DataBinder.Eval(e.Row.DataItem, "categoryID"));

            // Rows whose analysis found no categories hide the dropdown and skip the query
            // entirely.
            if (!categoriesExist)
            {
                ddl_category.Visible = false;
                return;
            }

            // Each data row runs its own category query, so a large analysis issues one query per
            // row.
            DataTable catTable = GetCourseSectionCategories(yearXXYY, myConnection, bldgNum, courseNumber, courseSectionID, gradeTermCode);
            ddl_category.DataSource = catTable;
            ddl_category.DataTextField = "CategoryName";
            ddl_category.DataValueField = "CategoryID";
            ddl_category.DataBind();
            // "(none)" is inserted after DataBind so it sits first in the list, and its empty
            // value lines up with an empty categoryID.
            ddl_category.Items.Insert(0, new ListItem("(none)", ""));

            if (selCategory != "")
            {
                ddl_category.SelectedValue = selCategory;
            }
            // Rows not flagged for editing still show the chosen category but leave the dropdown
            // disabled.
            if (!enableDDL)
            {
                ddl_category.Enabled = false;
            }
        }
        else if (e.Row.RowType == DataControlRowType.Header)
        {
            var myConnection = new MySqlConnection(DataAccess.ConnectionString());
            string school_or_section = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_CourseSectionLookup", "0", myConnection);
            // A stored "0" (the default) labels the column "Section School Code"; any other value
            // labels it "Section Code".
            if (school_or_section == "0")
            {
                e.Row.Cells[1].Text = "Section School Code";
            }
            else
            {
                e.Row.Cells[1].Text = "Section Code";
            }
        }
    }

    /// <summary>
    /// Streams the results file, at the path schoology_in builds for this year, to the browser as
    /// an attachment.
    /// </summary>
    protected void btn_download_latest_results_Click(object sender, EventArgs e)
    {
        string yearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        schoology_in myExportSchedule = new schoology_in();

        var myConnection = new MySqlConnection(DataAccess.ConnectionString());

        string resultFilename = myExportSchedule.GetExportPathAndFilename(yearXXYY, myConnection);

        string filename = Path.GetFileName(resultFilename);
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + filename);

        Response.ContentType = "application/octet-stream";
        try
        {
            // If the file cannot be sent, the error text is written into the response body in
            // place of the file, and the download carries that message.
            Response.TransmitFile(resultFilename);
        }
        catch (Exception ex)
        {
            Response.Write("An error occurred opening the results file for download.  " + ex.Message);
        }
        Response.Flush();
        // Response.End stops further page processing, so no page markup is appended to the
        // downloaded file.
        Response.End();
    }

    /// <summary>
    /// Runs the auto-import right away through schoology_in.ImportData, using the SFTP settings
    /// from this year's Integrations table, then shows each line of the results file whose path
    /// ImportData returns.
    /// </summary>
    protected void btn_trigger_autoimport_Click(object sender, EventArgs e)
    {
        string yearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        schoology_in myExportSchedule = new schoology_in();
        string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        // Selects FTP-enabled rows for vendor 6 in the year's Integrations table.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + integrationsTable + " WHERE IsEnabled IN (0,1) AND VendorID=" + 6.ToString() + " AND IsFTPEnabled=1;");

        ExportUtilities_thread_safe.FTPExportCredentials myFTPCredentials = default(ExportUtilities_thread_safe.FTPExportCredentials);
        // Only exactly one matching row fills in the credentials; zero rows or several rows leave
        // FTP disabled in the default struct.
        if (dt.Rows.Count == 1)
        {
            myFTPCredentials.isFtpEnabled = Convert.ToBoolean(dt.Rows[0]["IsFTPEnabled"]);
            myFTPCredentials.protocol = dt.Rows[0]["FTPProtocol"].ToString();
            myFTPCredentials.host = dt.Rows[0]["FTPHost"].ToString();
            myFTPCredentials.username = dt.Rows[0]["FTPUsername"].ToString();
            myFTPCredentials.password = dt.Rows[0]["FTPPassword"].ToString();
            myFTPCredentials.port = Convert.ToInt32(dt.Rows[0]["FTPPort"]);
        }
        else
        {
            myFTPCredentials.isFtpEnabled = false;
        }

        
        var myConnection = new MySqlConnection(DataAccess.ConnectionString());
        string filename = myExportSchedule.ImportData(yearXXYY, myConnection, myFTPCredentials);

        string copyfile = File.ReadAllText(filename);
        DataTable results = ResultsFileContentsToTable(copyfile);
        // A results file with no non-blank lines counts as success and shows an alert instead of
        // the grid.
        if (results.Rows.Count > 0)
        {
            gv_import.DataSource = results;
            gv_import.DataBind();
            gv_import.Visible = true;
            gv_analyze.Visible = false;
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Import Successful.'); </script>", false);
        }
    }

    /// <summary>
    /// Downloads the file over SFTP with the same credential lookup as the auto-import, then either
    /// alerts on a failed download, alerts with the result text when the file is empty, or passes
    /// the contents to StartAnalyzing.
    /// </summary>
    protected void btn_analyze_from_ftp_Click(object sender, EventArgs e)
    {
        string yearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + integrationsTable + " WHERE IsEnabled IN (0,1) AND VendorID=" + 6.ToString() + " AND IsFTPEnabled=1;", myConnection);

        ExportUtilities_thread_safe.FTPExportCredentials myFTPCredentials = default(ExportUtilities_thread_safe.FTPExportCredentials);
        if (dt.Rows.Count == 1)
        {
            myFTPCredentials.isFtpEnabled = Convert.ToBoolean(dt.Rows[0]["IsFTPEnabled"]);
            myFTPCredentials.protocol = dt.Rows[0]["FTPProtocol"].ToString();
            myFTPCredentials.host = dt.Rows[0]["FTPHost"].ToString();
            myFTPCredentials.username = dt.Rows[0]["FTPUsername"].ToString();
            myFTPCredentials.password = dt.Rows[0]["FTPPassword"].ToString();
            myFTPCredentials.port = Convert.ToInt32(dt.Rows[0]["FTPPort"]);
        }
        else
        {
            myFTPCredentials.isFtpEnabled = false;
        }

        string downloadedFilePath;
        string fileContentStr;
        string resultStr;
        // The export location and file name base constants go in as defaults; the out values carry
        // the local path, the file text and a status message for the alerts below.
        bool downloaded = ZENRETIX.Integration.SFTP_Imports.DownloadFileFromFTP(yearXXYY, myConnection, myFTPCredentials, IntegrationWorkingIn, Integration_default_key_value_export_location, Integration_default_key_value_file_name, out downloadedFilePath, out fileContentStr, out resultStr);

        if (downloaded)
        {
            if (fileContentStr.Length == 0)
            {
                // JavaScriptStringEncode keeps quotes or line breaks in the message from breaking
                // the alert's string literal.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(resultStr) + "'); </script>", false);
                return;
            }
            StartAnalyzing(yearXXYY, myConnection, fileContentStr);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error downloading the file from the server.  " + HttpUtility.JavaScriptStringEncode(resultStr) + "'); </script>", false);
        }
    }
    /// <summary>
    /// First stage for an uploaded file; without a file, both result grids are simply hidden.
    /// </summary>
    protected void btn_analyze_Click(object sender, EventArgs e)
    {
        string yearXXYY = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        if (this.FileUpload1.HasFile)
        {
            // The posted file is read into a buffer of ContentLength bytes and decoded as ASCII,
            // so any byte above 127 becomes '?'.
            int theContentLength = FileUpload1.PostedFile.ContentLength;
            Byte[] Input = new Byte[theContentLength];
            FileUpload1.FileContent.Read(Input, 0, theContentLength);
            System.Text.ASCIIEncoding theEncoding = new System.Text.ASCIIEncoding();
            string fileContentStr = theEncoding.GetString(Input);
            
            StartAnalyzing(yearXXYY, myConnection, fileContentStr);
        }
        else
        {
            gv_import.Visible = false;
            gv_analyze.Visible = false;
        }
    }

    /// <summary>
    /// Shared analysis step for both the upload and SFTP paths. It checks the building mapping,
    /// loads the grading-period map and term date ranges, parses the text into a table, stores it
    /// in Session, and binds the output of AnalyzeFileContents to gv_analyze.
    /// </summary>
    protected void StartAnalyzing(string yearXXYY, MySqlConnection myConnection, string fileContentStr)
    {
        // Empty content hides both grids and stores nothing, so a later import still sees the
        // previous Session contents.
        if (fileContentStr.Length > 0)
        {
            int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            // Same building-map check as btn_import_Click: with school lookup on, an unmapped
            // building stops the analysis after its alert is queued.
            if (Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_SchoolLookup", "0", myConnection) == "1")
            {
                if (LoadBuildingMap(bldgNum, myConnection) == "")
                {
                    return;
                }
            }
            Dictionary<string, string> gradeperiodsdictionary = LoadGradingPeriodMap(false, yearXXYY, myConnection);

            DataTable myTermDateRanges = null;
            myTermDateRanges = ZENRETIX.Integration.SFTP_Imports.LoadTermDateRanges(yearXXYY, myConnection, bldgNum);
            
            DataTable myFileContents = ZENRETIX.Integration.SFTP_Imports.FileContentsToTable(fileContentStr, IntegrationWorkingIn);
            if (myFileContents.Rows.Count > 0)
            {
                // The raw table is stored before analysis so that btn_import_Click can pass it to
                // ImportTheData on a later postback.
                Session["ImportScores_ImportFileDT"] = myFileContents;

                // Shows the uploaded file's name; the SFTP path also runs through here, with no
                // upload on that request.
                lbl_file.Text = FileUpload1.FileName;
                lbl_file.Visible = true;
                btn_import.Enabled = true;
                FileUpload1.Visible = false;
                btn_analyze.Enabled = false;

                int zenretixBuilding = Convert.ToInt32(Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows[0]["BuildingClientNumber"]);
                DataTable myAnalyzedData = ZENRETIX.Integration.SFTP_Imports.AnalyzeFileContents(
                    yearXXYY,
                    myConnection,
                    bldgNum,
                    myFileContents,
                    myTermDateRanges,
                    gradeperiodsdictionary,
                    zenretixBuilding,
                    IntegrationWorkingIn
                    );
                // The analyzed table is stored and bound only when it has rows; otherwise any
                // table left in Session by an earlier analysis stays there.
                if (myAnalyzedData.Rows.Count > 0)
                {
                    Session["SchoologyDataToImport"] = myAnalyzedData;

                    gv_analyze.DataSource = myAnalyzedData;
                    gv_analyze.DataBind();
                }
                gv_import.Visible = false;
                gv_analyze.Visible = true;
            }
            else
            {
                gv_import.Visible = false;
                gv_analyze.Visible = false;
            }
        }
        else
        {
            gv_import.Visible = false;
            gv_analyze.Visible = false;
        }
    }

    /// <summary>
    /// Builds a one-column table with one row per non-blank line: text "a\n\n  \nb" gives two rows,
    /// "a" and "b".
    /// </summary>
    protected DataTable ResultsFileContentsToTable(String fileContentStr)
    {
        var dt = new DataTable();
        dt.Columns.Add("Result", typeof(string));

        using (StringReader reader = new StringReader(fileContentStr))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (!string.IsNullOrWhiteSpace(line))
                {
                    var newRow = dt.NewRow();
                    newRow["Result"] = line;
                    dt.Rows.Add(newRow);
                }
            }
            reader.Close();
        }
        return dt;
    }

    /// <summary>
    /// Returns the Schoology school ID mapped to the building, or "" after queuing an alert; both
    /// callers stop when they get "". Building 7 is looked up under key
    /// "SchoologyImport_Building_0007".
    /// </summary>
    protected string LoadBuildingMap(int bldgNum, MySqlConnection myConnection)
    {
        string myBldgIDStr = bldgNum.ToString();
        string mySchoologySchoolID = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_Building_" + myBldgIDStr.PadLeft(4, '0'), "", myConnection);
        if (mySchoologySchoolID == "")
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "warningScript", "<script language='javascript'>alert(\"There is no Schoology School ID mapped to ZENRETIX building '" + myBldgIDStr + "'.\"); </script>", false);
        }

        return mySchoologySchoolID;
    }

    /// <summary>
    /// Builds a map from Schoology grading-period ID to term code, the reverse of how the
    /// preferences are keyed, so that analysis and import can turn IDs from the file into term
    /// codes. With leaveEmpty true, it returns an empty map without querying.
    /// </summary>
    protected Dictionary<string, string> LoadGradingPeriodMap(bool leaveEmpty, string yearXXYY, MySqlConnection myConnection)
    {
        Dictionary<string, string> gradingperiods = new Dictionary<string, string>();
        if (leaveEmpty)
        {
            return gradingperiods;
        }
        string termsTable = "Static_Terms";
        // Term codes 1 and 17 are excluded here, as in LoadAllGradingPeriodsMap, so no preference
        // is read for either one.
        var termCodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM " + termsTable + " WHERE TermCode NOT IN (1,17);");
        //Final
        foreach (DataRow row in termCodes.Rows)
        {
            string term_code = row["TermCode"].ToString();
            string mySchoologyGradingPeriodID = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_GradingPeriod_" + yearXXYY + "_" + term_code.PadLeft(2, '0'), "", myConnection);
            if (mySchoologyGradingPeriodID != "")
            {
                // The Schoology ID is the dictionary key, so Add throws if two terms have been
                // mapped to the same ID; terms left blank are skipped.
                gradingperiods.Add(mySchoologyGradingPeriodID, term_code);
            }
        }
        //Final Exam
        foreach (DataRow row in termCodes.Rows)
        {
            // Exam codes are the term code plus 17, so term 2 becomes 19 and is read from the key
            // ending "_19".
            string term_code = (Convert.ToInt32(row["TermCode"]) + 17).ToString();
            string mySchoologyGradingPeriodID = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_GradingPeriod_" + yearXXYY + "_" + term_code.PadLeft(2, '0'), "", myConnection);
            if (mySchoologyGradingPeriodID != "")
            {
                gradingperiods.Add(mySchoologyGradingPeriodID, term_code);
            }
        }

        return gradingperiods;
    }

    /// <summary>
    /// Fills gv_schools with one row per building from GetBuildings, joined with its stored
    /// Schoology school ID, or "" when none is stored; btn_save_schools_Click later reads the
    /// building number and ID back from this grid.
    /// </summary>
    protected void LoadAllBuildingsMap(string yearXXYY, MySqlConnection myConnection)
    {
        //Construct the table to be used for the DataSource of gv_schools
        DataTable dt = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);

        DataTable outgv = new DataTable();

        DataColumn myBldgName = new DataColumn("ZENRETIXBuildingName");
        myBldgName.DataType = System.Type.GetType("System.String");

        DataColumn myBldgNum = new DataColumn("ZENRETIXBuilding");
        myBldgNum.DataType = System.Type.GetType("System.String");

        DataColumn mySchoologyBldgID = new DataColumn("SchoolID");
        mySchoologyBldgID.DataType = System.Type.GetType("System.String");

        outgv.Columns.Add(myBldgName);
        outgv.Columns.Add(myBldgNum);
        outgv.Columns.Add(mySchoologyBldgID);

        // The Int16 loop counter and Convert.ToInt16 limit this grid to 32767 rows and building
        // numbers to 32767.
        for (Int16 nUserRows = 0; nUserRows < dt.Rows.Count; nUserRows++)
        {
            Int16 bldgNum = Convert.ToInt16(dt.Rows[(int)nUserRows]["BuildingNumber"]);
            string bldgName = Convert.ToString(dt.Rows[(int)nUserRows]["BuildingName"]);
            string myBldgIDStr = bldgNum.ToString();
            string mySchoologySchoolID = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_Building_" + myBldgIDStr.PadLeft(4, '0'), "", myConnection);

            DataRow outgvRow = outgv.NewRow();

            outgvRow["ZENRETIXBuildingName"] = bldgName;
            outgvRow["ZENRETIXBuilding"] = myBldgIDStr;
            outgvRow["SchoolID"] = mySchoologySchoolID;

            outgv.Rows.Add(outgvRow);
        }

        gv_schools.DataSource = outgv;
        gv_schools.DataBind();
    }

    /// <summary>
    /// Fills gv_grading_periods with two rows per term: first the term itself, then an exam row
    /// whose name gets " Ex" and whose code is the term code plus 17. The term_code column feeds
    /// the hidden field that btn_save_grading_periods_Click reads, so the key it saves matches what
    /// LoadGradingPeriodMap loads.
    /// </summary>
    protected void LoadAllGradingPeriodsMap(string yearXXYY, MySqlConnection myConnection)
    {
        DataTable outgv = new DataTable();
        DataColumn myTerm = new DataColumn("Term");
        myTerm.DataType = System.Type.GetType("System.String");
        DataColumn myGradePeriodID = new DataColumn("GradingPeriodID");
        myGradePeriodID.DataType = System.Type.GetType("System.String");
        DataColumn myTermCode = new DataColumn("term_code");
        myTermCode.DataType = System.Type.GetType("System.String");
        outgv.Columns.Add(myTerm);
        outgv.Columns.Add(myGradePeriodID);
        outgv.Columns.Add(myTermCode);

        string termsTable = "Static_Terms";
        // ORDER BY keeps the terms in code order, and both loops walk this same result, so exam
        // rows follow the full list of term rows.
        var termCodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TermCode,TermCodeDescShort FROM " + termsTable + " WHERE TermCode NOT IN (1,17) ORDER BY TermCode;");
        //Final
        foreach (DataRow row in termCodes.Rows)
        {
            string term_code = row["TermCode"].ToString();
            string termName = row["TermCodeDescShort"].ToString();
            string mySchoologyGradingPeriodID = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_GradingPeriod_" + yearXXYY + "_" + term_code.PadLeft(2, '0'), "", myConnection);

            DataRow outgvRow = outgv.NewRow();
            outgvRow["Term"] = termName;
            outgvRow["GradingPeriodID"] = mySchoologyGradingPeriodID;
            outgvRow["term_code"] = term_code;
            outgv.Rows.Add(outgvRow);
        }
        //Final Exams
        foreach (DataRow row in termCodes.Rows)
        {
            string term_code = (Convert.ToInt32(row["TermCode"]) + 17).ToString();
            string termName = row["TermCodeDescShort"].ToString() + " Ex";
            string mySchoologyGradingPeriodID = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "SchoologyImport_GradingPeriod_" + yearXXYY + "_" + term_code.PadLeft(2, '0'), "", myConnection);

            DataRow outgvRow = outgv.NewRow();
            outgvRow["Term"] = termName;
            outgvRow["GradingPeriodID"] = mySchoologyGradingPeriodID;
            outgvRow["term_code"] = term_code;
            outgv.Rows.Add(outgvRow);
        }

        gv_grading_periods.DataSource = outgv;
        gv_grading_periods.DataBind();
    }

    /// <summary>
    /// Returns the distinct non-single-assignment categories for one course, section and term, for
    /// the analysis grid's dropdown.
    /// </summary>
    protected DataTable GetCourseSectionCategories(string yearXXYY, MySqlConnection myConnection, int bldgNum, int course_number, int course_section_id, int grade_term_code)
    {
        // Variable names don't match their tables: table_category holds Gradebook_Grades,
        // table_course Gradebook_Categories and table_grades Courses.
        string table_category = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, bldgNum);
        string table_course = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Categories", yearXXYY, bldgNum);
        string table_goals = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Assignments", yearXXYY, bldgNum);
        string table_grades = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, bldgNum);

            // Joins grades (g) to categories (cat) on course number and section, and categories to
            // courses (c) on course number; it filters on the course's UserCourseID, the section
            // and the term. DISTINCT folds the many grade rows per category into one, ordered by
            // the category sort order, then by ID.
            string raw_query = "SELECT DISTINCT cat.CategoryID , cat.CategoryName , cat.SortOrder AS CategorySortOrder FROM " + table_category + " g JOIN " + table_course + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID JOIN " + table_grades + " c ON c.CourseNum = cat.CourseNumber WHERE c.UserCourseID = " + course_number + " AND cat.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code + " AND cat.IsSingleAssignmentCategory = 0 ORDER BY CategorySortOrder ASC, CategoryID;";
        DataTable output = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(raw_query, myConnection);
        return output;
    }

    /// <summary>
    /// Returns a fixed comma-separated list of term codes for default term codes 4 through 10, and
    /// "" for any other value; for example, 10 gives "1,3,6,7,10,15,16,17".
    /// </summary>
    protected string GetTermCodeList(int default_term_code)
    {
        if (default_term_code == 9)
        {
            return "1,2,3,5,6,9,13,14,17";
        }
        if (default_term_code == 10)
        {
            return "1,3,6,7,10,15,16,17";
        }
        if (default_term_code == 8)
        {
            return "1,2,4,5,8,11,12,17";
        }
        if (default_term_code == 6)
        {
            return "1,3,6,9,10,14,15,17";
        }
        if (default_term_code == 5)
        {
            return "1,2,5,8,9,12,13,17";
        }
        if (default_term_code == 7)
        {
            return "1,3,7,10,15,16,17";
        }
        if (default_term_code == 4)
        {
            return "1,2,4,8,11,12,17";
        }
        return "";
    }
}
