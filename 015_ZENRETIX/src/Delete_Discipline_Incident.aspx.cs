/*
 * Lets a user with privilege 7 pick a building and an incident number, shows that incident's date,
 * and sends a request to delete the incident's discipline records through a RalvoBex version 3
 * configuration. Page_Load fills the building list, keeps the district time zone in view state and
 * hides the input controls unless the year is certified and all four integration settings exist.
 * Building or incident-number changes run SetIncidentDate, which maps the selected SchoolId back
 * to a database building number and queries that building's Discipline table, with times converted
 * to the district zone. The delete click builds summary and detail tables, binds them to repeaters
 * and swaps the controls panel for the summary panel; cancel swaps them back.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class NE_ADVISER_Delete_Discipline_Incident : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState because Page_Load reads the time zone only on the first request, while
    /// SetIncidentDate needs it on later postbacks; an unset entry reads as an empty string rather
    /// than null.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string sValue = (string)ViewState["pDistrictTimeZoneValue"];
            if (sValue != null)
                return sValue;
            return string.Empty;
        }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }

    /// <summary>
    /// Filled from the same AdminInfo row as pDistrictTimeZoneValue, with the same empty-string
    /// result when unset.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string sValue = (string)ViewState["pDistrictTimeZoneText"];
            if (sValue != null)
                return sValue;
            return string.Empty;
        }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // These controls are registered to cause full postbacks instead of asynchronous
        // UpdatePanel postbacks, so their handlers render as a normal page response.
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        sm.RegisterPostBackControl(btn_adviser_delete_incident);
        sm.RegisterPostBackControl(btn_summary_cancel);
        sm.RegisterPostBackControl(txt_incident_number);

        // Runs on every request, postbacks included, before any data is loaded; Response.Redirect
        // with one argument ends the response, so nothing below runs for an unauthorised user.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
            Response.Redirect("~/NotAuth.aspx");

        if (!IsPostBack)
        {
            // Convert.ToInt16 turns a missing session value into 0 rather than throwing.
            short sSy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // The two panels are set from the same check, so exactly one of them is visible.
            pnl_nebraska_precertification.Visible = !DalmeVia.Certification.IsNebraskaCertified(sSy);
            pnl_controls.Visible = DalmeVia.Certification.IsNebraskaCertified(sSy);

            //Get the District Time Zone
            int iDistrict = 0;
            // District number 0 selects the AdminInfo table, and only row 0 of the result is read,
            // so that table must hold at least one row.
            string sqlPieceForAdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", iDistrict);
            DataTable dtTimeZone = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + sqlPieceForAdminInfo + ";");
            pDistrictTimeZoneValue = dtTimeZone.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dtTimeZone.Rows[0]["TimeZoneText"].ToString();

            MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // Builds the four-digit year key from two two-digit halves, e.g. 2023 gives "2324" and
            // 2099 gives "9900" because 2100 % 100 is 0.
            string sHyphenYear = string.Format("{0:00}{1:00}", sSy % 100, (sSy + 1) % 100);
            string sqlInt = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", sHyphenYear);
            // Only the enabled row for vendor 5 is requested, and only the first returned row is
            // read below.
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + sqlInt + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";", con);
            string sApiMaxTen_baseURL = "";
            string sApiMaxTen_authURL = "";
            string sClientKey = "";
            string sClientSecret = "";

            // With no matching row, all four settings stay empty, so the check below hides the
            // controls.
            if (dt.Rows.Count > 0)
            {
                sApiMaxTen_baseURL = dt.Rows[0]["ApiUrl"].ToString();
                sApiMaxTen_authURL = dt.Rows[0]["OauthUrl"].ToString();
                sClientKey = dt.Rows[0]["ClientKey"].ToString();
                sClientSecret = dt.Rows[0]["ClientSecret"].ToString();
                bool bUseSpecialEd = Convert.ToBoolean(dt.Rows[0]["IsSpecialEdEnabled"]);
            }

            // If any one of the four RalvoBex settings is empty, the controls are hidden and the user
            // is pointed to the administrator settings.
            if (sApiMaxTen_baseURL == "" || sApiMaxTen_authURL == "" || sClientKey == "" || sClientSecret == "")
            {
                lbl_adviser_update_student_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            string sqlBuildingtablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", sHyphenYear);
            DataTable dtBuildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                                        " SELECT "
                                                        + "    sb.BuildingNumber "
                                                        + "    , sb.DbBuildingNumber "
                                                        + "    , CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName "
                                                        + "    , IFNULL(sb.SchoolId, 0) AS SchoolId "
                                                        + " FROM "
                                                         + sqlBuildingtablename + " sb "
                                                         + " ;"
                                                         , con);

            // Each item shows "number name" as text but carries the SchoolId as its value, with a
            // null SchoolId stored as 0; SetIncidentDate uses that value to find the building row
            // again.
            for (short building = 0; building < dtBuildings.Rows.Count; building++)
            {
                this.ddl_building.Items.Add(new ListItem(dtBuildings.Rows[building]["BuildingName"].ToString(), dtBuildings.Rows[building]["SchoolId"].ToString()));
            }

            // The first building starts selected, so SetIncidentDate has a value even if the user
            // never changes the list.
            ddl_building.SelectedIndex = 0;

            // Stored once in a hidden field, defaulting to "Summary";
            // rpt_ralvobex_message_detail_ItemDataBound reads this captured value on later
            // postbacks.
            hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", con);
        }
    }

    /// <summary>
    /// Changing the building refreshes the date shown for the current incident number.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        string selectedBuilding = ddl_building.SelectedValue;
        SetIncidentDate();
    }

    /// <summary>
    /// Editing the incident number triggers the same date lookup as a building change.
    /// </summary>
    protected void txt_incident_number_text_changed(object sender, EventArgs e)
    {
        SetIncidentDate();
    }

    /// <summary>
    /// Shows the date and time of the entered incident for the selected building, or a notice when
    /// the incident has several distinct times. The building list is queried again so the selected
    /// SchoolId can be turned into the DbBuildingNumber that names the Discipline table.
    /// </summary>
    protected void SetIncidentDate()
    {
        MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short sSy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sHyphenYear = string.Format("{0:00}{1:00}", sSy % 100, (sSy + 1) % 100);
        string sqlBuildingtablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", sHyphenYear);
        DataTable dtBuildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                                        " SELECT "
                                                        + "    sb.BuildingNumber "
                                                        + "    , sb.DbBuildingNumber "
                                                        + "    , CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName "
                                                        + "    , IFNULL(sb.SchoolId, 0) AS SchoolId "
                                                        + " FROM "
                                                         + sqlBuildingtablename + " sb "
                                                         + " ;"
                                                         , con);

        string sBuildingNumber = "0";
        string iBuildingSubSchoolId = ddl_building.SelectedValue.ToString();
        long lBuildingSubSchoolId;
        // Parsing and re-formatting with the invariant culture puts a plain integer into the
        // DataTable filter, e.g. value "12" gives "SchoolId = 12"; a value that does not parse
        // leaves sBuildingNumber at "0". If several rows share the SchoolId, the first one is
        // used.
        if (long.TryParse(iBuildingSubSchoolId, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out lBuildingSubSchoolId))
        {
            iBuildingSubSchoolId = lBuildingSubSchoolId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            string strFilterExpression = "SchoolId = " + iBuildingSubSchoolId;
            DataRow[] selectedRows = dtBuildings.Select(strFilterExpression);
            if (selectedRows.Length > 0)
            { sBuildingNumber = selectedRows[0]["DbBuildingNumber"].ToString(); }
        }

        // "0" means no building was resolved, so no query runs; a building whose DbBuildingNumber
        // is 0 is treated the same way.
        if (sBuildingNumber != "0")
        {
            int iBuildingNumber = Convert.ToInt32(sBuildingNumber);

            // The Discipline table name depends on both the year key and the building number.
            string sqlDisciplinetablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", sHyphenYear, iBuildingNumber);
            string sqlStudenttablename = SqlTableDefinitions.GetAYearTablename("Students");
            string sqlBuildingNumbertablename = SqlTableDefinitions.GetAYearTablename("static_buildings");

            string sSchoolCode = "NE";
            string sqlBehaviortablename = ""; string sqlBehaviorFieldNumberName = ""; string sqlBehaviorFieldAbbrName = ""; string sqlBehaviorFieldDescName = ""; string sqlBehaviorFieldCCDName = ""; string sqlBehaviorFieldSPEDName = "";
            // Fills the behavior table and column names by ref; the number column name is used in
            // the LEFT JOIN on ViolationCode below.
            TelveRen.Discipline.GetBehaviorTableAndFieldNames(sSchoolCode, sSy, ref sqlBehaviortablename, ref sqlBehaviorFieldNumberName, ref sqlBehaviorFieldAbbrName, ref sqlBehaviorFieldDescName, ref sqlBehaviorFieldCCDName, ref sqlBehaviorFieldSPEDName, "");

            // The server's time zone comes from the web configuration; CONVERT_TZ shifts stored
            // times from it into the district zone read in Page_Load.
            string sTimeZone = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
            string sIncidentNumber = txt_incident_number.Text;

            // Both outputs are cleared before the lookup, so a non-numeric entry or one with no
            // matching rows leaves them empty.
            this.txt_incident_date.Text = "";
            this.lbl_multiple_dates.Text = "";
            long lIncidentNumber;
            if (sIncidentNumber != "" && long.TryParse(sIncidentNumber, out lIncidentNumber))
            {
                // GROUP BY d.DateAndTime returns one row per distinct time, so the row count below
                // counts distinct times, not records.
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT d.BehaviorIncidentNumber "
                    + " , d.ReportingPerson "
                    + " , DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + sTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%Y/%m/%d %H:%i') AS IncidentDateAndTime "
                    + " , CONCAT(d.BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + sTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', s.LastName, ', ', s.FirstName, ' ', beh.BehaviorDescriptionV3) AS Description "
                    + " , b.SchoolId "
                    + " FROM " + sqlDisciplinetablename + " d "
                    + " JOIN " + sqlStudenttablename + " s "
                    + " ON s.StuRefNum = d.StuRefNum "
                    + " LEFT JOIN " + sqlBuildingNumbertablename + " b "
                    + " ON b.BuildingNumber = s.BuildingNumber "
                    + " LEFT JOIN " + sqlBehaviortablename + " beh "
                    + " ON beh." + sqlBehaviorFieldNumberName + " = d.ViolationCode "
                    + " WHERE d.BehaviorIncidentNumber = " + lIncidentNumber
                    + " AND b.SchoolId = " + iBuildingSubSchoolId
                    + " GROUP BY d.DateAndTime "
                    + " ORDER BY d.DateAndTime DESC;");
                // Example: two records stored at the same time give one row and the date is shown;
                // records at two different times give two rows and only the notice is shown; no
                // rows leave both outputs empty.
                if (dt.Rows.Count == 1)
                {
                    this.txt_incident_date.Text = dt.Rows[0]["IncidentDateAndTime"].ToString();
                }
                else if (dt.Rows.Count > 1)
                {
                    this.lbl_multiple_dates.Text = "This incident number is associated with multiple dates and times for this building.  See Discipline > Reports > Discipline Incidents for more details.";
                }
            }

        }
    }

    /// <summary>
    /// Enables the delete button only while the incident-number box has text.
    /// </summary>
    protected void EnableDisableUpdateButton()
    {
        string sIncidentNumber = this.txt_incident_number.Text;
        this.btn_adviser_delete_incident.Enabled = (sIncidentNumber != "");
    }

    /// <summary>
    /// Returns from the result view to the input controls without reloading any data.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    }

    /// <summary>
    /// Sends the delete request for the entered incident, then shows a summary table and, for
    /// RalvoBex version 3 years, a detail table of the messages.
    /// </summary>
    protected void btn_adviser_delete_incident_Click(object sender, EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short sSy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sHyphenYear = string.Format("{0:00}{1:00}", sSy % 100, (sSy + 1) % 100);

        // The session user object must be present; its user name is passed with the delete
        // request.
        string sUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        MelbeLix.Sdk.Client.Configuration mapi_config = null;
        // A configuration is requested only for years that use RalvoBex version 3.
        if (ralvobex_zenretix.UseRalvoBexVersion3(sHyphenYear))
        {
            //Get the open API configuration.
            MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(con, sHyphenYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
            mapi_config = config;
        }

        // mapi_config stays null when the year does not use RalvoBex version 3 or no configuration
        // came back. Either way the delete stops here before any summary is built.
        if (mapi_config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }//Invalid config

        DataTable ralvoBexResultsSummaryDetails = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvoBexDetails = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // The selected value is the building's SchoolId as filled in Page_Load, and that is what
        // is passed as the building argument.
        int iBuilding = Convert.ToInt32(ddl_building.SelectedValue);

        // The first two summary lines are added before any validation, so they appear even when
        // the incident number is rejected.
        IxteZa.Reporting.addLineToSummary("ADVISER Delete Discipline Incident", ref ralvoBexResultsSummaryDetails, true);

        IxteZa.Reporting.addLineToSummary("Incident: " + txt_incident_number.Text, ref ralvoBexResultsSummaryDetails, true);

        string sIncidentNumber = txt_incident_number.Text;
        try
        {
            // Text that is not a number, or one outside the int range, throws and is reported by
            // the catch with the exception message; "0" or a negative number reaches the else
            // branch instead.
            if (Convert.ToInt32(sIncidentNumber) > 0)
            {
                if (ralvobex_zenretix.UseRalvoBexVersion3(sHyphenYear))
                {
                    ralvobex_ne.DeleteAllDisciplineRecords_forOneIncident(sHyphenYear, sIncidentNumber, iBuilding, sUserName, mapi_config, ref ralvoBexDetails);
                }
            }
            else
            {
                IxteZa.Reporting.addLineToSummary("Incident: " + txt_incident_number.Text + " is not a valid incident number.  ", ref ralvoBexResultsSummaryDetails, true);
            }
        }
        catch (Exception ex)
        {
            IxteZa.Reporting.addLineToSummary("Incident: " + txt_incident_number.Text + " is not a valid incident number.  " + ex.Message, ref ralvoBexResultsSummaryDetails, true);
        }

        if (ralvobex_zenretix.UseRalvoBexVersion3(sHyphenYear))
        {
            // The preference is read again here rather than taken from
            // hdn_ralvobexReportingPreference. The detail processing follows the current stored value,
            // while the column visibility in rpt_ralvobex_message_detail_ItemDataBound follows the
            // value captured when the page first loaded.
            string sReportingPreference = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", con);
            // The preference and both tables are passed to ProcessDetailTableForReporting by ref
            // before binding, so the repeaters show its output.
            IxteZa.Reporting.ProcessDetailTableForReporting(sReportingPreference, "ADVISER Discipline Incident", ref ralvoBexDetails, ref ralvoBexResultsSummaryDetails, sHyphenYear, "Send");

            // The detail repeater and its label are made visible only for version 3 years.
            this.rpt_details.DataSource = ralvoBexDetails;
            this.rpt_details.DataBind();
            this.lbl_details.Visible = true;
            this.rpt_details.Visible = true;
        }

        // The summary is bound in every case that gets past the configuration check, and the input
        // panel is hidden in favour of it.
        this.rpt_summary.DataSource = ralvoBexResultsSummaryDetails;
        this.rpt_summary.DataBind();
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Runs for each repeater item; the three columns are shown only when the captured preference
    /// is exactly "Detail", so the default "Summary" or any other value hides them.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        e.Item.FindControl("col_resource_type").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        e.Item.FindControl("col_json_sent").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        e.Item.FindControl("col_time_stamp").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
    }
}
