/*
 * Sets up the special-education forms import for two integration vendors and lets staff run each
 * PDF import by hand. Every request, Page_Load reads the enabled vendor rows for the session's
 * year. It fills two per-request credential objects and sets each section's visibility and
 * download-button state. The click handlers run after it in the page lifecycle and pass those
 * credentials to SpEdForms. The folder and match settings, the share flag and the last-import
 * times are stored in Preferences under fixed keys; they are loaded into the controls only on the
 * first request and written back by the save button.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BririVio;
using TelmeLio;
using MySql.Data.MySqlClient;
using SolviVex;

public partial class SpEdFormsPage : System.Web.UI.Page
{
    /// <summary>
    /// Rebuilt in every Page_Load because a new page object serves each request, so the IEP
    /// download handler always reads values Page_Load filled moments earlier; with no enabled
    /// vendor-14 row it keeps its default fields.
    /// </summary>
    private ExportUtilities_thread_safe.FTPExportCredentials ftp_creds_IEP_summary_Import;
    private ExportUtilities_thread_safe.FTPExportCredentials ftp_creds_504_plan_Import;
    /// <summary>
    /// Session's current SQL year string, used to pick the year-specific Integrations table.
    /// </summary>
    string yearXXYY;
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager.GetCurrent(Page);
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // A missing currentSQLYear session entry makes ToString throw here, before any control is
        // set.
        yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        Preferences localPrefence = new Preferences();
        ftp_creds_IEP_summary_Import = new ExportUtilities_thread_safe.FTPExportCredentials();
        ftp_creds_504_plan_Import = new ExportUtilities_thread_safe.FTPExportCredentials();

        string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        // Only rows with IsEnabled=1 come back, so a disabled vendor leaves its placeholder at its
        // markup default and its credentials empty; IFNULL turns a missing port into 0 so
        // Convert.ToInt32 below never sees DBNull.
        System.Data.DataTable integrationRow = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort FROM " + integrationsTable + " WHERE IsEnabled=1 AND VendorID in (" + 14 + "," + 35 + ");");
        #region "load ftp settings for SpEd Forms Export"
        //load ftp settings
        for (int i = 0; i < integrationRow.Rows.Count; i++)
        {
            // Equals on the boxed column value matches only when the column's runtime type is int,
            // and the Equals(true) checks below match only a bool column, so a column typed
            // otherwise never matches.
            if (integrationRow.Rows[i]["VendorID"].Equals(14))
            {
                PlaceHolder2.Visible = integrationRow.Rows[i]["IsEnabled"].Equals(true);
                ButtonIEPSummaryDownload.Enabled = integrationRow.Rows[i]["IsFTPEnabled"].Equals(true);
                ftp_creds_IEP_summary_Import.host = integrationRow.Rows[i]["FTPHost"].ToString();
                ftp_creds_IEP_summary_Import.isFtpEnabled = Convert.ToBoolean(integrationRow.Rows[i]["IsEnabled"]);
                ftp_creds_IEP_summary_Import.password = integrationRow.Rows[i]["FTPPassword"].ToString();
                ftp_creds_IEP_summary_Import.port = Convert.ToInt32(integrationRow.Rows[i]["FTPPort"]);
                ftp_creds_IEP_summary_Import.protocol = integrationRow.Rows[i]["FTPProtocol"].ToString();
                // Any protocol text other than exactly SFTP, case included, shows the warning and
                // disables the download, overriding the IsFTPEnabled result set just above.
                if (ftp_creds_IEP_summary_Import.protocol != "SFTP")
                {
                    Panel2SFTPsftpmessage.Text = "SpEd Forms Integration Requires use of the SFTP Protocal";
                    ButtonIEPSummaryDownload.Enabled = false;
                }
                ftp_creds_IEP_summary_Import.username = integrationRow.Rows[i]["FTPUsername"].ToString();
            }
            else if (integrationRow.Rows[i]["VendorID"].Equals(35))
            {
                PlaceHolder3.Visible = integrationRow.Rows[i]["IsEnabled"].Equals(true);
                Button504PlanDownload.Enabled = integrationRow.Rows[i]["IsFTPEnabled"].Equals(true);
                ftp_creds_504_plan_Import.host = integrationRow.Rows[i]["FTPHost"].ToString();
                ftp_creds_504_plan_Import.isFtpEnabled = Convert.ToBoolean(integrationRow.Rows[i]["IsEnabled"]);
                ftp_creds_504_plan_Import.password = integrationRow.Rows[i]["FTPPassword"].ToString();
                ftp_creds_504_plan_Import.port = Convert.ToInt32(integrationRow.Rows[i]["FTPPort"]);
                ftp_creds_504_plan_Import.protocol = integrationRow.Rows[i]["FTPProtocol"].ToString();
                // Same SFTP-only rule for the 504 section, with the same exact, case-sensitive
                // comparison.
                if (ftp_creds_504_plan_Import.protocol != "SFTP")
                {
                    Panel3SFTPsftpmessage.Text = "SpEd Forms Integration Requires use of the SFTP Protocal";
                    Button504PlanDownload.Enabled = false;
                }
                ftp_creds_504_plan_Import.username = integrationRow.Rows[i]["FTPUsername"].ToString();
            }
        }
        #endregion
        CurrentUserSettings.GetCurrentUserPriv(8);

        // Settings load only on the first request; on postbacks the controls keep their posted and
        // view-state values, so edits are not overwritten before the click handlers read them.
        if (!Page.IsPostBack)
        {
            // Runs after the vendor loop, so on the first request its Enabled = true assignments
            // replace the button states the loop set.
            LoadSettings(myConnection);
        }
    }

    /// <summary>
    /// Runs the IEP summary import for the school year derived from today's date, not the session
    /// year, using the credentials Page_Load built for this request, then shows the last-import
    /// time read back from Preferences.
    /// </summary>
    protected void ButtonIEPSummaryDownload_OnClick(object sender, EventArgs e)
    {
        Preferences localPrefence = new Preferences();
        string localUserID = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
        int schoolYearStartingCalendarYear = 0;
        MySqlConnection myConnection;
        // A school year starts in August, so months 1 to 7 belong to the year that began last
        // calendar year: March 2025 gives 2024, August 2025 gives 2025.
        if (DateTime.Now.Month < 8)
            schoolYearStartingCalendarYear = DateTime.Now.Date.Year - 1;
        else
            schoolYearStartingCalendarYear = DateTime.Now.Date.Year;

        // Joins the two-digit start and end years: 2024 gives 24 and 25, so 2425; 2099 gives 99
        // and 2100 % 100 = 0, so 9900.
        string schoolYearXXYY = String.Format("{0:00}{1:00}", schoolYearStartingCalendarYear % 100, (schoolYearStartingCalendarYear + 1) % 100);
        myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        SpEdForms.ImportIepSnapshotPDFs(
            schoolYearXXYY,
            myConnection,
            ftp_creds_IEP_summary_Import
            );
        // Read after the import returns, so the label shows whatever the preference holds once it
        // finishes.
        SpEdFormsIEPImportLastTime.Text = localPrefence.LoadKeyValueFromPreference(0, -1, Global_Variables.preference_SpEd_Forms_IEP_Summary_Import_Last_Time, localUserID, myConnection);

    }
    /// <summary>
    /// Writes the share flag and the four folder and match text boxes to Preferences; the
    /// last-import times are left untouched.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection;
        string localUserID = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
        myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // The flag is stored as the string true or false; LoadSettings checks for exactly true, so
        // any other stored text reads back as unchecked.
        if (cb_share_with_teachers.Checked)
            Preferences.SaveKeyValueToPreference(0, -1, Global_Variables.preference_SpEd_Forms_share_with_staff, "true", localUserID, myConnection);
        else
            Preferences.SaveKeyValueToPreference(0, -1, Global_Variables.preference_SpEd_Forms_share_with_staff, "false", localUserID, myConnection);

        Preferences.SaveKeyValueToPreference(0, -1, Global_Variables.preference_SpEd_Forms_504_Match, tb_504Match.Text, localUserID, myConnection);
        Preferences.SaveKeyValueToPreference(0, -1, Global_Variables.preference_SpEd_Forms_504_directory, tb_504pull_folder.Text, localUserID, myConnection);
        Preferences.SaveKeyValueToPreference(0, -1, Global_Variables.preference_SpEd_Forms_IEP_Summary_Match, tb_IEPMatch.Text, localUserID, myConnection);
        Preferences.SaveKeyValueToPreference(0, -1, Global_Variables.preference_SpEd_Forms_IEP_Summary_directory, tb_IEPpull_folder.Text, localUserID, myConnection);

    }

    /// <summary>
    /// Same as the IEP handler but for 504 plans: same August cutoff and XXYY year string, then
    /// Import504PDFs with the 504 credentials and a refresh of its last-import label.
    /// </summary>
    protected void Button504planDownload_Click(object sender, EventArgs e)
    {
        Preferences localPrefence = new Preferences();
        string localUserID = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
        int schoolYearStartingCalendarYear = 0;
        MySqlConnection myConnection;
        if (DateTime.Now.Month < 8)
            schoolYearStartingCalendarYear = DateTime.Now.Date.Year - 1;
        else
            schoolYearStartingCalendarYear = DateTime.Now.Date.Year;

        string schoolYearXXYY = String.Format("{0:00}{1:00}", schoolYearStartingCalendarYear % 100, (schoolYearStartingCalendarYear + 1) % 100);
        myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        SpEdForms.Import504PDFs(schoolYearXXYY, myConnection, ftp_creds_504_plan_Import);
        SpEdForms504ImportLastTime.Text = localPrefence.LoadKeyValueFromPreference(0, -1, Global_Variables.preference_SpEd_Forms_504_import_last_time, localUserID, myConnection);

    }

    /// <summary>
    /// Deletes the rows for the four folder and match keys, matched by their enum names, and leaves
    /// the share flag and both last-import times in place. It then reloads the controls so they
    /// show what LoadKeyValueFromPreference returns for keys that no longer exist.
    /// </summary>
    protected void btn_restoreDefaults_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection;
        myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string preferenceTable = "Preferences";
        DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + preferenceTable + " WHERE PreferenceKey in ('" + Enum.GetName(typeof(Preferences.PreferencesKeys), Global_Variables.preference_SpEd_Forms_504_Match) + "', "
             + "'" + Enum.GetName(typeof(Preferences.PreferencesKeys), Global_Variables.preference_SpEd_Forms_504_directory) + "', "
             + "'" + Enum.GetName(typeof(Preferences.PreferencesKeys), Global_Variables.preference_SpEd_Forms_IEP_Summary_Match) + "', "
             + "'" + Enum.GetName(typeof(Preferences.PreferencesKeys), Global_Variables.preference_SpEd_Forms_IEP_Summary_directory) + "');", myConnection);
        LoadSettings(myConnection);
    }
    /// <summary>
    /// Copies each stored preference into its control and re-enables both download buttons with
    /// empty tooltips, undoing any disable left by the settingsChanged handlers.
    /// </summary>
    private void LoadSettings(MySqlConnection myConnection)
    {
        Preferences localPrefence = new Preferences();
        string localUserID = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();
        SpEdFormsIEPImportLastTime.Text = localPrefence.LoadKeyValueFromPreference(0, -1, Global_Variables.preference_SpEd_Forms_IEP_Summary_Import_Last_Time, localUserID, myConnection);
        SpEdForms504ImportLastTime.Text = localPrefence.LoadKeyValueFromPreference(0, -1, Global_Variables.preference_SpEd_Forms_504_import_last_time, localUserID, myConnection);
        cb_share_with_teachers.Checked = localPrefence.LoadKeyValueFromPreference(0, -1, Global_Variables.preference_SpEd_Forms_share_with_staff, localUserID, myConnection).ToString().Equals("true");
        tb_504Match.Text = localPrefence.LoadKeyValueFromPreference(0, -1, Global_Variables.preference_SpEd_Forms_504_Match, localUserID, myConnection).ToString();
        tb_504pull_folder.Text = localPrefence.LoadKeyValueFromPreference(0, -1, Global_Variables.preference_SpEd_Forms_504_directory, localUserID, myConnection).ToString();
        tb_IEPMatch.Text = localPrefence.LoadKeyValueFromPreference(0, -1, Global_Variables.preference_SpEd_Forms_IEP_Summary_Match, localUserID, myConnection).ToString();
        tb_IEPpull_folder.Text = localPrefence.LoadKeyValueFromPreference(0, -1, Global_Variables.preference_SpEd_Forms_IEP_Summary_directory, localUserID, myConnection).ToString();
        ButtonIEPSummaryDownload.Enabled = true;
        ButtonIEPSummaryDownload.ToolTip = "";
        Button504PlanDownload.Enabled = true;
        Button504PlanDownload.ToolTip = "";
    }
    /// <summary>
    /// Text-changed handler for the IEP folder or match box: disables the download and asks the
    /// user to save first, so an import does not run with unsaved settings. Page_Load sets Enabled
    /// again on a later request that finds the vendor row.
    /// </summary>
    protected void tb_IEPpull_settingsChanged(object sender, EventArgs e)
    {
        ButtonIEPSummaryDownload.Enabled = false;
        ButtonIEPSummaryDownload.ToolTip = "Save Changes to Enable";
    }
    /// <summary>
    /// Same guard for the 504 folder and match boxes.
    /// </summary>
    protected void tb_504pull_settingsChanged(object sender, EventArgs e)
    {
        Button504PlanDownload.Enabled = false;
        Button504PlanDownload.ToolTip = "Save Changes to Enable";
    }
}
