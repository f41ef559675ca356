using MySql.Data.MySqlClient;
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using KellermanSoftware.NetEmailValidation;
using GalmeNia;
using TelmeLio;

namespace ZENRETIX.Integration
{
    public class Renaissance_Learning_STAR_export : System.Web.UI.Page
    {
        #region "Class variables"
        const string IntegrationWorkingIn = "RenLearn_STAR";
        const string DefaultExportDirectory = "/";
        #endregion

        #region "Auto-Generated Fields"

        /// <summary>
        /// pnl_indistrict control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

        /// <summary>
        /// lbl_indistrict control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_indistrict;

        /// <summary>
        /// pnl_notindistrict control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

        /// <summary>
        /// lbl_info control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_info;

        /// <summary>
        /// lbl_enrollments_file control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_enrollments_file;

        /// <summary>
        /// Label1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label1;

        /// <summary>
        /// up_main control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel up_main;

        /// <summary>
        /// lbl_buildings_to_export control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_buildings_to_export;

        /// <summary>
        /// pnl_buildings control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnl_buildings;

        /// <summary>
        /// rpt_buildings control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater rpt_buildings;

        /// <summary>
        /// lbl_sftp_path control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_sftp_path;

        /// <summary>
        /// txt_sftp_path control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt_sftp_path;

        /// <summary>
        /// lbl_no_slash control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_no_slash;

        /// <summary>
        /// btn_export control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btn_export;

        /// <summary>
        /// lbl_where1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_where1;

        /// <summary>
        /// lbl_where2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_where2;

        /// <summary>
        /// ucProgress control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::ZENRETIX.progress ucProgress;
        #endregion


        #region Page Load
        /// <summary>
        /// On Page Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The export button must cause a full postback even inside the UpdatePanel, because
            // its handler writes a file into the response. A partial postback cannot deliver a
            // download.
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

            // On a postback the text box and the repeater checkboxes keep their values through
            // view state, so the saved preferences are only read on first load.
            if (!Page.IsPostBack)
            {
                string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
                MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

                Renaissance_Learning_STAR_out funcs = new Renaissance_Learning_STAR_out();

                //Get file path based on export setting
                string FinalizedExportFile = funcs.GetExportPathAndFilename(yearXXYY, myConnection);

                //Load SFTP location preference.
                string SFTP_Location = Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_ExportLocation", "", myConnection);
                txt_sftp_path.Text = SFTP_Location;

                lbl_where2.Text = FinalizedExportFile;


                #region "Buildings to include in export"

                DataTable buildingsIncluded = LoadBuildingsIncluded(yearXXYY, myConnection);
                rpt_buildings.DataSource = buildingsIncluded;
                rpt_buildings.DataBind();

                #endregion

                // The value this returns is not used here.
                CurrentUserSettings.GetCurrentUserPriv(8);
            }
        }
        #endregion

        #region Button Export Click
        /// <summary>
        /// On Export button click event (full export)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_export_OnClick(object sender, System.EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            Renaissance_Learning_STAR_out funcs = new Renaissance_Learning_STAR_out();

            string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            var tableExports = DataAccess.RunSqlQuerywithDataTable($"SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM {integrationsTable} WHERE IsEnabled=1 AND VendorID={EnumData.ZENRETIXIntegratedSoftwareId.RenaissanceLearningSTAR.GetHashCode()} AND IsFTPEnabled=1;");
            // With default(), fields that are not set stay at their defaults. In the non-FTP case
            // that leaves host, credentials and port empty or zero.
            ExportUtilities_thread_safe.FTPExportCredentials ftpCredentials = default(ExportUtilities_thread_safe.FTPExportCredentials);

            // FTP Export
            if (tableExports.Rows.Count == 1)
            {
                ftpCredentials.isFtpEnabled = Convert.ToBoolean(tableExports.Rows[0]["IsFTPEnabled"]);
                ftpCredentials.protocol = tableExports.Rows[0]["FTPProtocol"].ToString();
                ftpCredentials.host = tableExports.Rows[0]["FTPHost"].ToString();
                ftpCredentials.username = tableExports.Rows[0]["FTPUsername"].ToString();
                ftpCredentials.password = tableExports.Rows[0]["FTPPassword"].ToString();
                // A NULL FTPPort comes back from the query as 0, so the conversion does not fail.
                ftpCredentials.port = Convert.ToInt32(tableExports.Rows[0]["FTPPort"]);
            }
            else
            {
                ftpCredentials.isFtpEnabled = false;
            }

            // CreateExport returns the path of the zip file it wrote, and this path is streamed
            // back below.
            var rootDir = funcs.CreateExport(yearXXYY, myConnection, ftpCredentials);

            string filename = Path.GetFileName(rootDir);

            // Anything already buffered must be removed so that only the zip bytes reach the
            // browser.
            Response.Clear();
            // The file name goes into the header as it is, without quotes, so a name containing
            // spaces or semicolons would be cut short by the browser.
            Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            Response.ContentType = "application/zip";

            using (FileStream fs = File.OpenRead(rootDir))
            {
                byte[] b = new byte[8192];
                int i;
                // The file is copied in 8 KB pieces so the whole export is never held in memory at
                // once. Read returns 0 only at the end of the file.
                while ((i = fs.Read(b, 0, b.Length)) > 0)
                {
                    Response.OutputStream.Write(b, 0, i);
                }
            }

            Response.Flush();
            // Response.End stops the rest of the page lifecycle, so no page markup is added after
            // the zip. It does this by throwing ThreadAbortException, so code placed after it does
            // not run.
            Response.End();
        }

        protected void txt_sftp_path_TextChanged(object sender, EventArgs e)
        {
            // The folder text is cleaned before it is stored under "RenLearn_STAR_ExportLocation",
            // the same key Page_Load reads. This runs only when the text box posts its change.
            string location = Common_thread_safe.StringCleaner(txt_sftp_path.Text);
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            Common_thread_safe.SaveKeyValueToPreference(0, -1, IntegrationWorkingIn + "_ExportLocation", location, myConnection);
        }
        #endregion

        #region "Buildings to be included in export"
        /// <summary>
        /// This is used to determine which buildings to show as options to include in the export.
        /// </summary>
        /// <param name="yearXXYY"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        protected static DataTable LoadBuildingsIncluded(string yearXXYY, MySqlConnection myConnection)
        {
            DataTable buildingsTable = new DataTable();
            buildingsTable.Columns.Add("Checked", typeof(bool));
            buildingsTable.Columns.Add("DbBuildingNumber", typeof(string));
            buildingsTable.Columns.Add("BuildingName", typeof(string));

            // With no buildings this returns the empty three-column table, so the repeater binds
            // to no rows and the page still loads.
            if (Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows.Count > 0)   //just to protect the page a little
            {
                short numberOfSchools = 0;
                bool skippedInstitutionBuilding = false; //check for institution school
                Lic_Specs_thread_safe.SchoolSpecsData[] schoolSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                // The array allocated above is replaced by the one GetNuggetSpecs returns. Only
                // the first numberOfSchools entries are read.
                schoolSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out numberOfSchools, myConnection);

                for (short loop = 0; loop < numberOfSchools; loop++)
                {
                    int buildingNumber = Convert.ToInt16(schoolSpecs[loop].lic_Number);
                    // A zero building number marks an entry that gets no row here. From that point
                    // on, the row index and loop no longer match, which is what the
                    // skippedInstitutionBuilding flag tracks.
                    if (buildingNumber != 0) // This effectively skips the skipped rows that otherwise become additional rows in the table.
                    {
                        string buildingName = schoolSpecs[loop].lic_Name.ToString();
                        DataRow buildingRow = buildingsTable.NewRow();

                        buildingRow["DbBuildingNumber"] = buildingNumber;

                        // Remove apostrophes from the building name
                        if (buildingName.Contains("'"))
                        {
                            // The same apostrophe-free name is what cb_buildings_CheckedChanged
                            // puts inside a quoted DataTable.Select filter, so a name that kept an
                            // apostrophe would end that literal early.
                            buildingName = buildingName.Replace("'", "");
                        }
                        buildingRow["BuildingName"] = buildingName;
                        buildingsTable.Rows.Add(buildingRow);
                        string preferenceKey = IntegrationWorkingIn + "_included_" + buildingNumber;

                        // A missing or non-boolean preference counts as included, so a building
                        // that was never saved starts checked. Only a stored "False" excludes it.
                        if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, preferenceKey, "", myConnection), out bool chkBuild))
                        {
                            chkBuild = true;
                        }

                        //The "-1" is needed to get the row above once a row has been skipped.
                        if (skippedInstitutionBuilding)
                        {
                            // Rows are added only for nonzero building numbers, so after a skipped
                            // entry the table has fewer rows than loop has counted. Subtracting
                            // one realigns with the row just added, but only for a single skip;
                            // after two skipped entries loop - 1 points at an earlier row or past
                            // the end.
                            buildingsTable.Rows[loop - 1]["Checked"] = chkBuild;
                        }
                        else
                        {
                            buildingsTable.Rows[loop]["Checked"] = chkBuild;
                        }
                    }
                    else
                    {
                        skippedInstitutionBuilding = true;
                    }
                }
            }

            return buildingsTable;
        }

        /// <summary>
        /// On "include building" checkbox changed
        ///  Saves checkbox state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cb_buildings_CheckedChanged(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.CheckBox cb_thisCheckBox = (System.Web.UI.WebControls.CheckBox)sender;
            string cb_thisTextLabel = Common_thread_safe.StringCleaner(cb_thisCheckBox.Text);
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // The building list is rebuilt from the database on every change so the name can be
            // mapped back to a building number. The checkbox carries only its text.
            DataTable buildingsIncluded = LoadBuildingsIncluded(yearXXYY, myConnection);
            // The checkbox text is matched against BuildingName, so a checkbox is tied to its
            // building by its name and not its number. If two buildings share a name, only the
            // first match gets the saved value.
            DataRow[] buildingRows = buildingsIncluded.Select("BuildingName = '" + cb_thisTextLabel + "'");

            // If no building name matches, nothing is saved and the change is silently dropped.
            if (buildingRows.Length > 0)
            {
                int buildingNumber = Convert.ToInt32(buildingRows[0]["DbBuildingNumber"]);
                string isChecked = cb_thisCheckBox.Checked.ToString();
                // The key must match the one LoadBuildingsIncluded reads, for example
                // "RenLearn_STAR_included_12" for building 12.
                string preferenceKey = IntegrationWorkingIn + "_included_" + buildingNumber;

                Common_thread_safe.SaveKeyValueToPreference(0, -1, preferenceKey, isChecked, myConnection);
            }
        }

        #endregion
    }
}
