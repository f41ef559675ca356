/*
 * Code-behind for an Apptegy export settings page. On first load it shows the export location, the
 * saved file-type choices and the list of buildings. The checkboxes and path box save their values
 * as key/value preferences as soon as they change. The export button reads FTP settings and those
 * preferences, has Apptegy_output build a zip file, and streams that zip back to the browser as a
 * download. LoadPreferences is shared by both paths: it fills the controls and also returns the
 * file choices used for the export.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIX.BISfunction;
using MySql.Data.MySqlClient;
using GalmeNia;
using ZENRETIXAppSettings_thread_safe;

namespace ZENRETIX.Integration
{
    public partial class Apptegy : System.Web.UI.Page
    {        
        // Constants
        private const string default_export_location = "/";
        private const string IntegrationWorkingIn = "Apptegy";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Registering the button for a full postback is needed because a partial UpdatePanel
            // postback cannot deliver the file-download response that btn_export_OnClick writes.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

            // The controls and repeater are filled only on the first request, so later postbacks
            // from checkbox and text events do not reload them over the user's input.
            if( !Page.IsPostBack )
            {
                string SQLyear = HttpContext.Current.Session["currentSQLYear"].ToString();

                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()); 

                // Set the "Where are they exported" label text here as it gets used in several places.
                Apptegy_output myOutput = new Apptegy_output();
                // The export path and filename come from Apptegy_output rather than from the
                // textbox, so the label shows what the exporter will actually use.
                string sfptLocation = myOutput.GetExportPathAndFilename(SQLyear, myConnection);
                lbl_where2.Text = sfptLocation;

                LoadPreferences(myConnection);

                // Load building info

                DataTable buildingstoInclude = LoadBuildingsIncluded(SQLyear, myConnection);
                // Each row carries Checked, DbBuildingNumber and BuildingName for the repeater's
                // checkboxes.
                rpt_buildings.DataSource = buildingstoInclude;
                rpt_buildings.DataBind();

                CurrentUserSettings.GetCurrentUserPriv( 8 );
            }
        }
        protected void btn_export_OnClick( object sender, EventArgs e )
        {
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
            Apptegy_output myOutput = new Apptegy_output();

            // Get the FTP information for this vendor from the Integration table (zzz_Year_Integrations)
            string integrationTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Only enabled rows for VendorID 16 with FTP switched on are returned, and IFNULL
            // makes a missing port read as 0 so the Convert.ToInt32 below does not fail on DBNull.
            DataTable ftpExport = TelmeLio.DataAccess.RunSqlQuerywithDataTable( 
                    "SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + integrationTablename + " " 
                    + "WHERE IsEnabled=1 AND VendorID=" + 16.ToString() + " AND IsFTPEnabled=1;" );

            ExportUtilities_thread_safe.FTPExportCredentials thisFtpCred;
            thisFtpCred = new ExportUtilities_thread_safe.FTPExportCredentials();
            // Credentials are filled only when exactly one matching row exists. With zero rows or
            // with duplicate rows, FTP is turned off and the export still runs.
            if( ftpExport.Rows.Count == 1 )
            {
                thisFtpCred.isFtpEnabled = Convert.ToBoolean( ftpExport.Rows[0]["IsFTPEnabled"] );
                thisFtpCred.protocol = ftpExport.Rows[0]["FTPProtocol"].ToString();
                thisFtpCred.host = ftpExport.Rows[0]["FTPHost"].ToString();
                thisFtpCred.username = ftpExport.Rows[0]["FTPUsername"].ToString();
                thisFtpCred.password = ftpExport.Rows[0]["FTPPassword"].ToString();
                thisFtpCred.port = Convert.ToInt32( ftpExport.Rows[0]["FTPPort"] );
            }
            else
            {
                thisFtpCred.isFtpEnabled = false;
            }
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string localFileName = "";

            // This call also resets the checkboxes and path box from the stored preferences before
            // the export is built.
            SFTP_Default_Values.Apptegy_Files_to_Send thisAppteg_FilesForExport = LoadPreferences(myConnection);
            // This flag is set on every export, whatever the saved preferences say.
            thisAppteg_FilesForExport.attendance_pro_review = true;

            // CreateExport returns the path of the zip that is sent to the browser. localFileName
            // is filled through the out parameter but is not used here.
            string zipToSend = myOutput.CreateExport( yearXXYY, myConnection, thisFtpCred, thisAppteg_FilesForExport, out localFileName );

            // Send it as a file to be downloaded
            string exportFilename = System.IO.Path.GetFileName(zipToSend);

            Response.Clear();
            // The file name alone is used, so the server's directory path is not exposed in the
            // header.
            Response.AppendHeader( "content-disposition", "attachment;filename=" + exportFilename );
            Response.ContentType = "application/zip";
            
            using( System.IO.FileStream fs = System.IO.File.OpenRead( zipToSend ) )
            {
                byte[] buffer = new byte[8192];
                int bytesRead;
                // The zip is copied in 8192-byte chunks instead of being loaded into memory at
                // once.
                while( ( bytesRead = fs.Read( buffer, 0, buffer.Length ) ) > 0 )
                {
                    Response.OutputStream.Write( buffer, 0, bytesRead );
                }
            }
            Response.Flush();
            // Ending the response stops the page from rendering, so no page markup is added after
            // the zip bytes.
            Response.End();
        }

        protected void txt_sftp_path_TextChanged( object sender, EventArgs e )
        {
            string newVal = Common_thread_safe.StringCleaner( txt_sftp_path.Text );
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // This writes to the same key that LoadPreferences reads back into txt_sftp_path.
            Common_thread_safe.SaveKeyValueToPreference( 0, -1, "Apptegy_ExportLocation", newVal, myConnection );
        }

        protected void cb_include_CheckedChanged( object sender, EventArgs e )
        {
            CheckBox ctl = (CheckBox)sender;
            string fileShortName = ctl.Text;
            bool newVal = ctl.Checked;

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The key is built from the checkbox's visible text, matching the "Apptegy_sftp_" +
            // Text keys read in LoadPreferences. If a checkbox caption changes, its saved value is
            // no longer found.
            Common_thread_safe.SaveKeyValueToPreference( 0, -1, "Apptegy_sftp_" + fileShortName, newVal.ToString(), myConnection );
        }


        /// <summary>
        /// Builds the repeater's table from the nugget specs. Entries whose number is 0 are
        /// skipped, and each remaining building gets its saved included flag, which defaults to
        /// true.
        /// </summary>
        protected static DataTable LoadBuildingsIncluded( string yearXXYY, MySqlConnection myConnection )
        {
            DataTable buildingsIncluded = new DataTable();
            buildingsIncluded.Columns.Add( "Checked", typeof( bool ) );
            buildingsIncluded.Columns.Add( "DbBuildingNumber", typeof( string ) );
            buildingsIncluded.Columns.Add( "BuildingName", typeof( string ) );

            DataTable existBuildingsAll = Lic_Specs_thread_safe.GetBuildings( yearXXYY, myConnection );

            if( existBuildingsAll.Rows.Count > 0 )
            {
                short exists = 0;
                bool foundFinalNull = false;
                Lic_Specs_thread_safe.SchoolSpecsData[] nuggetSetups = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

                nuggetSetups = Lic_Specs_thread_safe.GetNuggetSpecs( yearXXYY, out exists, myConnection );

                // The count to loop over comes from the exists out value, not from the length of
                // the array.
                for( short sb = 0; sb < exists; ++sb )
                {
                    int tempDbNum = Convert.ToInt16( nuggetSetups[sb].lic_Number );
                    if( tempDbNum != 0 )
                    {
                        string tempBuildName = nuggetSetups[sb].lic_Name.ToString();

                        DataRow userrow = buildingsIncluded.NewRow();

                        userrow["DbBuildingNumber"] = tempDbNum;
                        // Apostrophes are stripped so the name can sit inside the single-quoted
                        // Select filter in cb_buildings_CheckedChanged.
                        if( tempBuildName.Contains( "'" ) )
                        {
                            tempBuildName = tempBuildName.Replace( "'", "" );
                        }
                        userrow["BuildingName"] = tempBuildName;
                        buildingsIncluded.Rows.Add( userrow );

                        // get whether this building is included (checked) or not
                        string tempBuildID = "Apptegy_included_" + tempDbNum.ToString();
                        bool tempValue;
                        // A missing key returns "" and fails to parse, so a building with no saved
                        // choice counts as included.
                        if( !( bool.TryParse( Common_thread_safe.LoadKeyValueFromPreference( 0, -1, tempBuildID, "", myConnection ), out tempValue ) ) ) tempValue = true;
                        // After a zero-numbered entry, the table has one fewer row than the loop
                        // index. For numbers 3, 0, 5: index 0 sets row 0, index 1 adds no row, and
                        // index 2 sets row 1 through sb - 1.
                        if( !foundFinalNull )
                        {
                            buildingsIncluded.Rows[sb]["Checked"] = tempValue;
                        }
                        else
                        {
                            buildingsIncluded.Rows[sb - 1]["Checked"] = tempValue;
                        }
                    }
                    else
                    {
                        foundFinalNull = true;
                    }
                }
            }

            return buildingsIncluded;
        }

        protected void cb_buildings_CheckedChanged( object sender, EventArgs e )
        {
            CheckBox ctl = (CheckBox)sender;
            string currentText = Common_thread_safe.StringCleaner( ctl.Text );

            string SQLyear = HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());                        
            // The table is rebuilt here so the clicked checkbox's name can be mapped back to its
            // building number.
            DataTable buildingstoInclude = LoadBuildingsIncluded(SQLyear, myConnection);

            DataRow[] foundRows;
            // The checkbox text is cleaned the same way before matching. If no building has that
            // name, nothing is saved.
            foundRows = buildingstoInclude.Select( "BuildingName = '" + currentText + "'" );
            if( foundRows.Length != 0 )
            {
                int bldNum = Convert.ToInt32( foundRows[0]["DbBuildingNumber"] );
                string newVal = ctl.Checked.ToString();

                Common_thread_safe.SaveKeyValueToPreference( 0, -1, "Apptegy_included_" + bldNum.ToString(), newVal, myConnection );
            }
        }

        /// <summary>
        /// Each file type is read from the "Apptegy_sftp_" + checkbox text key, pushed into its
        /// checkbox and copied into the returned struct. An unreadable value falls back to the same
        /// default as a missing key.
        /// </summary>
        protected SFTP_Default_Values.Apptegy_Files_to_Send LoadPreferences( MySqlConnection myConnection )
        {
            SFTP_Default_Values.Apptegy_Files_to_Send thisAppteg_FilesForExport = new SFTP_Default_Values.Apptegy_Files_to_Send();

            // Students
            string cb_name = cb_students.Text;
            bool v;
            // Students, teachers and attendance default to true when no preference is stored.
            if( !( bool.TryParse( Common_thread_safe.LoadKeyValueFromPreference( 0, -1, "Apptegy_sftp_" + cb_name, "true", myConnection ), out v ) ) ) v = true;
            cb_students.Checked = Convert.ToBoolean( v );
            thisAppteg_FilesForExport.students = v;
            // Teachers
            cb_name = cb_teachers.Text;
            if( !( bool.TryParse( Common_thread_safe.LoadKeyValueFromPreference( 0, -1, "Apptegy_sftp_" + cb_name, "true", myConnection ), out v ) ) ) v = true;
            cb_teachers.Checked = Convert.ToBoolean( v );
            thisAppteg_FilesForExport.teachers = v;
            // Attendance
            cb_name = cb_attendance.Text;
            if( !( bool.TryParse( Common_thread_safe.LoadKeyValueFromPreference( 0, -1, "Apptegy_sftp_" + cb_name, "true", myConnection ), out v ) ) ) v = true;
            cb_attendance.Checked = Convert.ToBoolean( v );
            thisAppteg_FilesForExport.attendance = v;
            // Block Attendance
            cb_name = cb_block_attendance.Text;
            // Block attendance, historical attendance and roster default to false.
            if( !( bool.TryParse( Common_thread_safe.LoadKeyValueFromPreference( 0, -1, "Apptegy_sftp_" + cb_name, "false", myConnection ), out v ) ) ) v = false;
            cb_block_attendance.Checked = Convert.ToBoolean( v );
            thisAppteg_FilesForExport.block_attendance = v;
            // Historical Attendance
            cb_name = cb_historical_attendance.Text;
            if( !( bool.TryParse( Common_thread_safe.LoadKeyValueFromPreference( 0, -1, "Apptegy_sftp_" + cb_name, "false", myConnection ), out v ) ) ) v = false;
            cb_historical_attendance.Checked = Convert.ToBoolean( v );
            thisAppteg_FilesForExport.historical_attendance = v;
            // Roster
            cb_name = cb_roster.Text;
            if( !( bool.TryParse( Common_thread_safe.LoadKeyValueFromPreference( 0, -1, "Apptegy_sftp_" + cb_name, "false", myConnection ), out v ) ) ) v = false;
            cb_roster.Checked = Convert.ToBoolean( v );
            thisAppteg_FilesForExport.roster = v;

            // Export name and location
            string tempFilename = Common_thread_safe.LoadKeyValueFromPreference( 0, -1, "Apptegy_sftp_export_path", "/", myConnection );
            // A value under the older key is moved to Apptegy_ExportLocation, and the older key is
            // then reset to "/" so the move happens only once.
            if( !String.IsNullOrEmpty( tempFilename ) && tempFilename != "/" ) // If the old export path preference was found, move it to the export location preference
            {
                Common_thread_safe.SaveKeyValueToPreference( 0, -1, "Apptegy_ExportLocation", tempFilename, myConnection );
                Common_thread_safe.SaveKeyValueToPreference( 0, -1, "Apptegy_sftp_export_path", "/", myConnection );
            }
            // The migrated value or the saved location is read back here, with "/" as the default
            // when nothing is stored.
            string exportPath = Common_thread_safe.LoadKeyValueFromPreference( 0, -1, "Apptegy_ExportLocation", "/", myConnection );
            txt_sftp_path.Text = exportPath;

            return thisAppteg_FilesForExport;
        }
    }
}
