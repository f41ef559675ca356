/*
 * Drives the School_Link export page, where the user picks which file types and which buildings to
 * export and then downloads the export as a zip. Every checkbox and the path box save their state
 * to preference storage as soon as they change. Page_Load and the export button both rebuild the
 * choices from storage through LoadPreferences. LoadBuildingsIncluded turns the building specs
 * into the repeater's rows, and cb_buildings_CheckedChanged calls it again to map a clicked
 * building name back to its number. The export button reads the FTP credentials, has
 * School_Link_out build the file, then streams it back and ends the response.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using SolviVex;
using System.Web;
using GalmeNia;
using System.Security.Policy;
using System.Security.Cryptography;
using System.IO;

namespace ZENRETIX.Integration
{
    public partial class School_Link_export : System.Web.UI.Page
    {
        /// <summary>
        /// Prefix for this page's preference keys: file-type flags are stored as
        /// "School_Link_sftp_" plus the checkbox text, and building flags as
        /// "School_Link_included_" plus the building number.
        /// </summary>
        private const string IntegrationWorkingIn = "School_Link";
        private const string DefaultExportDirectory = "/";
        protected void Page_Load(object sender, EventArgs e)
        {

            // The button must cause a full postback, because a partial UpdatePanel postback cannot
            // carry the zip download that btn_export_OnClick writes into the response.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_export);

            // Controls are filled only on the first request; later postbacks keep their state from
            // view state, so the user's ticks are not overwritten before the change events save
            // them.
            if (!this.Page.IsPostBack)
            {
                // Requires the session to hold the current year; if the key is missing, ToString
                // on null throws here.
                string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
                MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

                School_Link_out exporter = new School_Link_out();
                // The label only displays the location School_Link_out computes; the path
                // preference below does not feed into it on this page.
                string defaultExportLocation = exporter.GetExportPathAndFilename(yearXXYY, myConnection);
                this.lbl_where2.Text = defaultExportLocation;

                //load in preference data
                LoadPreferences(myConnection);

                // load buildings in to district_export
                DataTable dtTable = LoadBuildingsIncluded(yearXXYY, myConnection);
                // Each row carries Checked, DbBuildingNumber and BuildingName for the repeater's
                // templates.
                this.rpt_buildings.DataSource = dtTable;
                this.rpt_buildings.DataBind();

                Session_vars.PriviledgeStruct currentUserPrivs = CurrentUserSettings.GetCurrentUserPriv(8);

            }

        }
        /// <summary>
        /// Builds the export with the stored preferences and sends the resulting zip to the browser
        /// as an attachment.
        /// </summary>
        protected void btn_export_OnClick(object sender, EventArgs e)
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            School_Link_out exporter = new School_Link_out();

            string integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Only an enabled, FTP-enabled row for vendor 29 in this year's table qualifies, and a
            // null port is read back as 0.
            DataTable dtIntegrations = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + integrationsTableName + " WHERE IsEnabled=1 AND VendorID=29 AND IsFTPEnabled=1;");
            ExportUtilities_thread_safe.FTPExportCredentials ftpCreds = new ExportUtilities_thread_safe.FTPExportCredentials();
            // Credentials are used only when exactly one row matches; zero or several rows both
            // fall to the else branch.
            if (dtIntegrations.Rows.Count == 1)
            {
                ftpCreds.isFtpEnabled = Convert.ToBoolean(dtIntegrations.Rows[0]["IsFTPEnabled"]);
                ftpCreds.protocol = dtIntegrations.Rows[0]["FTPProtocol"].ToString();
                ftpCreds.host = dtIntegrations.Rows[0]["FTPHost"].ToString();
                ftpCreds.username = dtIntegrations.Rows[0]["FTPUsername"].ToString();
                ftpCreds.password = dtIntegrations.Rows[0]["FTPPassword"].ToString();
                ftpCreds.port = Convert.ToInt32(dtIntegrations.Rows[0]["FTPPort"]);

            }
            else
            {
                // With FTP disabled, the export is still built and downloaded below.
                ftpCreds.isFtpEnabled = false;

            }

            //which to include?
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // Preferences are re-read from storage rather than from the posted checkboxes; each
            // checkbox event has already saved its value, so both agree.
            SFTP_Default_Values.School_Link_Files_to_Send preferenceData = LoadPreferences(myConnection);
            // CreateExport returns the full path of the file it wrote; that file must exist, or
            // File.OpenRead below throws.
            string filepathAndFilename = exporter.CreateExport(yearXXYY, myConnection, ftpCreds, preferenceData);
            string filename = System.IO.Path.GetFileName(filepathAndFilename);

            Response.Clear();
            // Only the file name goes into the header, so the server directory is not sent to the
            // browser.
            Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            Response.ContentType = "application/zip";

            using (var result = File.OpenRead(filepathAndFilename))
            {
                // Copies the file in 8192-byte chunks rather than loading it whole into memory.
                var buffer = new byte[8192];
                int bytesRead;
                while ((bytesRead = result.Read(buffer, 0, buffer.Length)) > 0)
                    Response.OutputStream.Write(buffer, 0, bytesRead);
            }

            Response.Flush();
            // Response.End stops the rest of the page lifecycle, so no page markup is appended
            // after the zip bytes.
            Response.End();
        }
        protected void txt_sftp_path_TextChanged(object sender, EventArgs e)
        {
            // Saved under the same literal key that LoadPreferences reads back into txt_sftp_path.
            string newPath = Common_thread_safe.StringCleaner(this.txt_sftp_path.Text);
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            Common_thread_safe.SaveKeyValueToPreference(0, -1, "School_Link_ExportLocation", newPath, myConnection);
        }
        protected void cb_include_CheckedChanged(object sender, EventArgs e)
        {
            // save to preferences
            CheckBox cb = (CheckBox)sender;
            string cbText = cb.Text;
            bool cbState = cb.Checked;
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            // Because the key embeds the checkbox's Text, renaming a checkbox's label makes its
            // earlier stored value unreachable. LoadPreferences builds the key the same way.
            Common_thread_safe.SaveKeyValueToPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cbText, cbState.ToString(), myConnection);
        }
        /// <summary>
        /// Returns one row per non-district building with its stored include flag; an empty
        /// building list gives an empty table that still has all three columns.
        /// </summary>
        protected static DataTable LoadBuildingsIncluded(string yearXXYY, MySqlConnection myConnection)
        {
            DataTable dtTable = new DataTable();
            dtTable.Columns.Add("Checked", typeof(bool));
            dtTable.Columns.Add("DbBuildingNumber", typeof(string));
            dtTable.Columns.Add("BuildingName", typeof(string));


            // only do the following work if there are buildings in the year being exported
            DataTable activeBuildingsTable = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
            if (activeBuildingsTable.Rows.Count > 0)
            {
                Int16 numBuildings = 0;
                bool districtSpecsDefined = false;

                Lic_Specs_thread_safe.SchoolSpecsData[] schoolSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                // The preallocated array is replaced by the one GetNuggetSpecs returns;
                // numBuildings bounds the loop below.
                schoolSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out numBuildings, myConnection);

                for (Int16 buildCount = 0; buildCount < numBuildings; buildCount++)
                {
                    // A spec number outside the Int16 range makes Convert.ToInt16 throw.
                    int schoolNumber = Convert.ToInt16(schoolSpecs[buildCount].lic_Number);

                    // Don't know why but the Student SIS Export has special functionality for the district building number,
                    // SO saving off buildings other than the district to the UI
                    if (schoolNumber != 0)
                    {
                        string buildingName = schoolSpecs[buildCount].lic_Name.ToString();

                        // fill the datatable with values from district specifications to the table
                        DataRow dr = dtTable.NewRow();
                        dr["DbBuildingNumber"] = schoolNumber;
                        // Apostrophes are stripped because cb_buildings_CheckedChanged puts the
                        // name inside single quotes in a DataTable.Select filter.
                        if (buildingName.Contains("'"))
                        {
                            buildingName = buildingName.Replace("'", "");
                        }
                        dr["BuildingName"] = buildingName;
                        dtTable.Rows.Add(dr);

                        // get the preference data for the building, if no preference data then default will be 'checked'
                        string buildingsIncludedKey = IntegrationWorkingIn + "_included_" + schoolNumber.ToString();
                        bool cbState;
                        // A missing or unparseable stored value makes TryParse fail, so the
                        // building defaults to included.
                        if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, buildingsIncludedKey, "", myConnection), out cbState))
                        {
                            cbState = true;
                        }

                        // no need to subtract for 0 because district spec is always at end of table AND never checked as export buildings
                        if (districtSpecsDefined)
                        {
                            dtTable.Rows[buildCount-1]["Checked"] = cbState;
                        }
                        else
                        {
                            dtTable.Rows[buildCount]["Checked"] = cbState;
                        }

                    }
                    else
                    {
                        // Number 0 marks the district; it gets no row, only the flag that shifts
                        // later indexes.
                        districtSpecsDefined = true;
                    }

                }
            }

            return dtTable;
        }
        /// <summary>
        /// Saves one building's include flag, finding its number by matching the checkbox text
        /// against the building names.
        /// </summary>
        protected void cb_buildings_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            string cbText = GalmeNia.Common_thread_safe.StringCleaner(cb.Text);

            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // The table is rebuilt from stored data on every click. A match needs the cleaned
            // checkbox text to equal a stored name exactly.
            DataRow[] drs = LoadBuildingsIncluded(yearXXYY, myConnection).Select("BuildingName = '" + cbText + "'");


            // If no name matches, nothing is saved. With duplicate names, only the first match's
            // number is used.
            if (drs.Length > 0)
            {
                int dbBuildingNumber = Convert.ToInt32(drs[0]["DbBuildingNumber"]);
                string cbState = cb.Checked.ToString();
                Common_thread_safe.SaveKeyValueToPreference(0, -1, IntegrationWorkingIn + "_included_" + dbBuildingNumber.ToString(), cbState, myConnection);
            }
        }
        /// <summary>
        /// Sets every file-type checkbox and the path box from storage and returns the same flags
        /// for CreateExport.
        /// </summary>
        protected SFTP_Default_Values.School_Link_Files_to_Send LoadPreferences(MySqlConnection myConnection)
        {
            SFTP_Default_Values.School_Link_Files_to_Send preferenceData = new SFTP_Default_Values.School_Link_Files_to_Send();

            string cb_name = this.cb_schools.Text;
            bool cbState;
            // Each flag is read with a default of "true", and an unparseable value also falls back
            // to true. The same pattern repeats for each checkbox below.
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_schools.Checked = cbState;
            preferenceData.schools = cbState;

            cb_name = this.cb_students.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_students.Checked = Convert.ToBoolean(cbState);
            preferenceData.students = cbState;

            cb_name = this.cb_school_staff.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_school_staff.Checked = Convert.ToBoolean(cbState);
            preferenceData.school_staff = cbState;

            cb_name = this.cb_caseloads.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_caseloads.Checked = Convert.ToBoolean(cbState);
            preferenceData.caseloads = cbState;

            cb_name = this.cb_students_tags.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_students_tags.Checked = Convert.ToBoolean(cbState);
            preferenceData.student_tags = cbState;

            cb_name = this.cb_gpa.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_gpa.Checked = Convert.ToBoolean(cbState);
            preferenceData.gpa = cbState;

            cb_name = this.cb_class_rank.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_class_rank.Checked = Convert.ToBoolean(cbState);
            preferenceData.class_rank = cbState;

            cb_name = this.cb_course_master.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_course_master.Checked = Convert.ToBoolean(cbState);
            preferenceData.coursemaster = cbState;

            cb_name = this.cb_student_courses.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_student_courses.Checked = Convert.ToBoolean(cbState);
            preferenceData.student_courses = cbState;

            cb_name = this.cb_excused_absence_count.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_excused_absence_count.Checked = Convert.ToBoolean(cbState);
            preferenceData.excused_absence_count = cbState;

            cb_name = this.cb_unexcused_absence_count.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_unexcused_absence_count.Checked = Convert.ToBoolean(cbState);
            preferenceData.unexcused_absence_count = cbState;

            cb_name = this.cb_attendance_percentage.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_attendance_percentage.Checked = Convert.ToBoolean(cbState);
            preferenceData.attendance_percentage = cbState;

            cb_name = this.cb_act.Text;
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "true", myConnection), out cbState))
            {
                cbState = true;
            }
            this.cb_act.Checked = Convert.ToBoolean(cbState);
            preferenceData.act = cbState;

            cb_name = this.cb_guardians.Text;
            // Guardians is the one flag that defaults to false, both when it is missing and when
            // it is unparseable.
            if (!Boolean.TryParse(Common_thread_safe.LoadKeyValueFromPreference(0, -1, IntegrationWorkingIn + "_sftp_" + cb_name, "false", myConnection), out cbState))
            {
                cbState = false;
            }
            this.cb_guardians.Checked = Convert.ToBoolean(cbState);
            preferenceData.guardians = cbState;

            // An empty string is returned when no export path has been saved.
            string exportPath = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "School_Link_ExportLocation", "", myConnection);
            this.txt_sftp_path.Text = exportPath;

            return preferenceData;
        }
    }
}
