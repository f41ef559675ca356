/*
 * An ASP.NET Web Forms page lets a district user choose which data sets go into an export, set an
 * export directory, and download the generated zip. On first load it shows the stored export path
 * and fills the checkboxes and the path box from district-level preferences through
 * LoadPreferences. Each checkbox change and path edit is saved right away as a key/value
 * preference. The export handler reads the stored state, not the posted form values. It reads FTP
 * settings for vendor 17 from the year's Integrations table, reloads the preferences, has
 * _5_Lab_export build the file, and streams it to the browser.
 */
using System;
using System.IO;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using TelmeLio;
using ZENRETIXWebData_thread_safe;
using MySql.Data.MySqlClient;
using ExportUtilities_thread_safe;
using static ExportUtilities_thread_safe.ExportUtilities_thread_safe;
using static GalmeNia.Common_thread_safe;

namespace ZENRETIX.Integration
{
    /// <summary>
    /// The control fields are bound to the page markup, and every handler below reads or writes
    /// them.
    /// </summary>
    public class _5_Lab : System.Web.UI.Page
    {
        /// <summary>
        /// This becomes part of the preference key "5LabExport_ExportLocation", which both
        /// txt_sftp_path_TextChanged and LoadPreferences use, so the two must stay in step.
        /// </summary>
        const string IntegrationWorkingIn = "5LabExport";
        /// <summary>
        /// This is the directory LoadPreferences returns when no export location has been saved
        /// yet.
        /// </summary>
        const string DefaultExportDirectory = @"/uploads";
        /// <summary>
        /// The prefix is joined with a checkbox's visible Text to form its key. Renaming a
        /// checkbox's Text gives it a new key, and its old saved value is then ignored, so it falls
        /// back to true.
        /// </summary>
        const string PreferencePrefix = "Five_Lab_sftp_";

        protected Panel pnl_notindistrict;
        protected Label lbl_info;
        protected CheckBox cb_buildings;
        protected CheckBox cb_students;
        protected CheckBox cb_activities;
        protected CheckBox cb_staff;
        protected CheckBox cb_discipline;
        protected CheckBox cb_courses;
        protected CheckBox cb_schedules;
        protected CheckBox cb_course_grades;
        protected CheckBox cb_period_attendance;
        protected CheckBox cb_attendance_rates;
        protected CheckBox cb_marking_periods;
        protected Label lbl_sftp_path;
        protected TextBox txt_sftp_path;
        protected Label lbl_no_slash;
        protected Button btn_export;
        protected Label lbl_where1;
        protected Label lbl_where2;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Registering the button forces a full postback for the export click, which the
            // handler needs because it replaces the whole response with the zip bytes.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export); 

            if (!this.Page.IsPostBack)
            {
                // The session must already hold currentSQLYear; otherwise ToString is called on
                // null and throws.
                string schoolYear = HttpContext.Current.Session["currentSQLYear"].ToString();

                MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

                _5_Lab_export fiveLab = new _5_Lab_export();
                // This shows where the export file for this year is kept, before any export has
                // run.
                string storedFilePath = fiveLab.GetExportPathAndFilename(schoolYear, myConnection);
                lbl_where2.Text = storedFilePath;

                // The call fills every checkbox and the path box from stored preferences. On later
                // postbacks the controls keep their view state instead.
                SFTP_Default_Values._5_Lab_Files_to_Send preferences = LoadPreferences(myConnection);
                CurrentUserSettings.GetCurrentUserPriv(8);
            }
        }
        protected void btn_export_OnClick(object sender, EventArgs e)
        {
            string currentSchoolYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            _5_Lab_export fiveLab = new _5_Lab_export();

            //Get the FTP Details if there are any
            string intgTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", currentSchoolYear);

            // Only rows that are enabled, belong to vendor 17 and have FTP enabled come back. A
            // NULL FTPPort is read as 0, so the Convert.ToInt32 below does not fail on DBNull.
            string intgQuery = "SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, IsSendZipFile, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + intgTable
                + " WHERE IsEnabled=1 AND VendorID=" + 17 +" AND IsFTPEnabled=1;";

            DataTable integrations = DataAccess.RunSqlQuerywithDataTable(intgQuery);
            FTPExportCredentials fTPExportCredentials = default(FTPExportCredentials);

            // Exactly one row is needed to use the settings. Zero rows or several matching rows
            // both take the else branch and turn FTP off.
            if (integrations.Rows.Count == 1)
            {
                fTPExportCredentials.isFtpEnabled = Convert.ToBoolean(integrations.Rows[0]["IsFTPEnabled"]);
                fTPExportCredentials.protocol = integrations.Rows[0]["FTPProtocol"].ToString();
                fTPExportCredentials.host = integrations.Rows[0]["FTPHost"].ToString();
                fTPExportCredentials.username = integrations.Rows[0]["FTPUsername"].ToString();
                fTPExportCredentials.password = integrations.Rows[0]["FTPPassword"].ToString();
                fTPExportCredentials.port = Convert.ToInt32(integrations.Rows[0]["FTPPort"]);
                fTPExportCredentials.isSendZipFile = Convert.ToBoolean(integrations.Rows[0]["IsSendZipFile"]);
            }
            else//No FTP settings are saved in the integration
            {
                // Only the flag is set here; the host, credentials and port keep their default
                // values.
                fTPExportCredentials.isFtpEnabled = false;
            }

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // The preferences are read again from storage, not from the posted checkboxes. This
            // also resets the controls to the saved values.
            SFTP_Default_Values._5_Lab_Files_to_Send preferences = LoadPreferences(myConnection);

            //Generate and write the file on the server.
            string storedFilePath = fiveLab.CreateExport(currentSchoolYear, myConnection, fTPExportCredentials, preferences);

            // The file name from the path CreateExport returns is what the browser sees in the
            // download header.
            string filename = Path.GetFileName(storedFilePath);

            // send it to the clients browser
            Response.Clear();
            // The attachment disposition makes the browser save the response as a file named after
            // the export instead of showing it.
            Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            // The content type is set to zip whatever the file's extension is.
            Response.ContentType = "application/zip";

            using (FileStream fs = File.OpenRead(storedFilePath))
            {
                // Copying in 8 KB blocks keeps memory flat however large the export is.
                byte[] buffer = new byte[8192];
                int bytesRead;
                // Read returns 0 only at end of file, which ends the loop.
                while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) > 0)
                {
                    Response.OutputStream.Write(buffer, 0, bytesRead);
                }
            }
            Response.Flush();
            // Response.End stops the rest of the page lifecycle, so no page markup is added after
            // the zip bytes.
            Response.End(); 
        }
        protected void txt_sftp_path_TextChanged(object sender, EventArgs e)
        {
            // The directory goes through StringCleaner before it is stored, so LoadPreferences
            // later shows the cleaned text, not what was typed.
            string directory = Common_thread_safe.StringCleaner(txt_sftp_path.Text);
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // The value is stored at district scope under the same key LoadPreferences reads.
            string includeString = Common_thread_safe.SaveKeyValueToPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, $"{ IntegrationWorkingIn }_ExportLocation", directory, myConnection);
        }
        protected void cb_include_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves all eleven checkboxes, so it works out which one changed from
            // sender.
            CheckBox cb = (CheckBox)sender;
            // The checkbox's Text is the key suffix, the same one LoadPreferences builds, so a
            // save and the next load meet on one key.
            var nameOfValue = cb.Text.ToString();
            var includeValue = cb.Checked;

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // bool.ToString stores "True" or "False". LoadPreferences reads these back with
            // bool.TryParse, which ignores case.
            string includeString = Common_thread_safe.SaveKeyValueToPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + nameOfValue, includeValue.ToString(), myConnection);
        }
        /// <summary>
        /// For each of the eleven checkboxes this reads its saved flag, sets the checkbox, and
        /// copies the flag into the matching field of the returned settings. It also puts the saved
        /// export location in the path box. The controls are changed as a side effect, so calling
        /// it overwrites anything on screen.
        /// </summary>
        protected SFTP_Default_Values._5_Lab_Files_to_Send LoadPreferences(MySqlConnection myConnection)
        {
            SFTP_Default_Values._5_Lab_Files_to_Send _5LabExport_FileSettings;
            _5LabExport_FileSettings = new SFTP_Default_Values._5_Lab_Files_to_Send();

            bool valueFalse;

            string colName = cb_buildings.Text;
            // A missing key yields the default "true", and an unreadable stored value also becomes
            // true. For example, "False" gives false, while "no" fails to parse and gives true.
            if(!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + colName, "true", myConnection), out valueFalse))
            { valueFalse = true; }
            cb_buildings.Checked = valueFalse;
            _5LabExport_FileSettings.a_buildings = valueFalse;

            colName = cb_students.Text;
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + colName, "true", myConnection), out valueFalse))
            { valueFalse = true; }
            // Convert.ToBoolean on a bool returns the same value, so this matches the direct
            // assignment used for buildings.
            cb_students.Checked = Convert.ToBoolean(valueFalse);
            _5LabExport_FileSettings.b_students = valueFalse;

            colName = cb_activities.Text;
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + colName, "true", myConnection), out valueFalse))
            { valueFalse = true; }
            cb_activities.Checked = Convert.ToBoolean(valueFalse);
            _5LabExport_FileSettings.bc_student_activities = valueFalse;

            colName = cb_staff.Text;
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + colName, "true", myConnection), out valueFalse))
            { valueFalse = true; }
            cb_staff.Checked = Convert.ToBoolean(valueFalse);
            _5LabExport_FileSettings.c_staff = valueFalse;

            colName = cb_discipline.Text;
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + colName, "true", myConnection), out valueFalse))
            { valueFalse = true; }
            cb_discipline.Checked = Convert.ToBoolean(valueFalse);
            _5LabExport_FileSettings.d_discipline = valueFalse;

            colName = cb_courses.Text;
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + colName, "true", myConnection), out valueFalse))
            { valueFalse = true; }
            cb_courses.Checked = Convert.ToBoolean(valueFalse);
            _5LabExport_FileSettings.e_courses = valueFalse;

            colName = cb_schedules.Text;
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + colName, "true", myConnection), out valueFalse))
            { valueFalse = true; }
            cb_schedules.Checked = Convert.ToBoolean(valueFalse);
            _5LabExport_FileSettings.f_schedule = valueFalse;

            colName = cb_course_grades.Text;
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + colName, "true", myConnection), out valueFalse))
            { valueFalse = true; }
            cb_course_grades.Checked = Convert.ToBoolean(valueFalse);
            _5LabExport_FileSettings.g_course_grades = valueFalse;

            colName = cb_period_attendance.Text;
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + colName, "true", myConnection), out valueFalse))
            { valueFalse = true; }
            cb_period_attendance.Checked = Convert.ToBoolean(valueFalse);
            _5LabExport_FileSettings.h_period_attendance = valueFalse;

            colName = cb_attendance_rates.Text;
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + colName, "true", myConnection), out valueFalse))
            { valueFalse = true; }
            cb_attendance_rates.Checked = Convert.ToBoolean(valueFalse);
            _5LabExport_FileSettings.j_attendance_rates = valueFalse;

            colName = cb_marking_periods.Text;
            if (!bool.TryParse(Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, PreferencePrefix + colName, "true", myConnection), out valueFalse))
            { valueFalse = true; }
            cb_marking_periods.Checked = Convert.ToBoolean(valueFalse);
            _5LabExport_FileSettings.z_marking_periods = valueFalse;

            // If no location has been saved, "/uploads" is returned and shown.
            string exportLocation = Common_thread_safe.LoadKeyValueFromPreference((int)DistrictSchoolYearContainer_ThreadSafe.DSYS_Values.District,
                -1, IntegrationWorkingIn + $"_ExportLocation", DefaultExportDirectory, myConnection);
            txt_sftp_path.Text = exportLocation;

            // The returned flags decide which data sets CreateExport includes in the export.
            return _5LabExport_FileSettings;
        }
    }
}
