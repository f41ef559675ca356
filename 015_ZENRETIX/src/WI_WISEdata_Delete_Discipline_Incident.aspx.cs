/*
 * Lets a privileged user delete all discipline records for one incident number in a chosen
 * building through a data-management API, once the Wisconsin school year is certified. The first
 * load caches the district time zone in ViewState, checks the integration settings and fills the
 * building list with each building's SchoolId as the value. Changing the building or the incident
 * number calls SetIncidentDate, which finds that incident's date and shows it in the district's
 * time zone. The delete button builds summary and detail tables, runs the deletion under API
 * version 3 and binds both to repeaters, which show the summary panel in place of the controls.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using SolviVex;
using DalmeVia;
using DormeRel.Sdk.Client;
using ZENRETIX;
using static PrireTia.Common;
using static PrireTia.Global;
using static GalmeNia.Common_thread_safe;
using static ZENRETIXFilenameDefinitions.SqlTableDefinitions;
using static TelmeLio.DataAccess;
using static SolviVex.DataAccess_thread_safe;
using static SolviVex.DataManipulation;
using static DalmeVia.StateReporting;
using static DalmeVia.Certification;
using static DalmeVia.StudentInfoTools;
using static DalmeVia.ralvobex_wi;
using static DalmeVia.ralvobex_wi_configuration;
using static IxteZa.Reporting;


public partial class WI_WISEdata_Delete_Discipline_Incident : System.Web.UI.Page
{
    /// <summary>
    /// Cached in ViewState so it survives postbacks, because only the first load sets it;
    /// SetIncidentDate uses it as the target zone of CONVERT_TZ. It returns an empty string until
    /// it is set.
    /// </summary>
    public String pDistrictTimeZoneValue
    {
        get
        {
            string val = (string)ViewState["pDistrictTimeZoneValue"];
            if (val != null)
            {
                return val;
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// The display text for the district time zone, cached the same way as the value above.
    /// </summary>
    public String pDistrictTimeZoneText
    {
        get
        {
            string val = (string)ViewState["pDistrictTimeZoneText"];
            if (val != null)
            {
                return val;
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        // Registering these controls makes them trigger full postbacks rather than partial
        // UpdatePanel refreshes.
        scriptManager.RegisterPostBackControl(btn_wisedata_delete_incident);
        scriptManager.RegisterPostBackControl(btn_summary_cancel);
        scriptManager.RegisterPostBackControl(txt_incident_number);

        // Users without privilege 7 are sent away; Response.Redirect with one argument ends the
        // response, so nothing below runs for them.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!Page.IsPostBack)
        {
            // The school year comes from session; a missing value converts to 0.
            short mySchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // The precertification notice and the controls are shown as exact opposites of the
            // same certification check.
            pnl_wisconsin_precertification.Visible = !IsWisconsinCertified(mySchoolYear);
            pnl_controls.Visible = IsWisconsinCertified(mySchoolYear);

            int districtNum = 0;
            // District number 0 selects the district-level admin table; it must hold at least one
            // row, or Rows[0] throws.
            string districtAdminInfoTablename = GetYearAndBuildingNumTablename("SysInfo_AdminInfo", districtNum);
            DataTable districtAdminInfoTable = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + districtAdminInfoTablename + ";");
            pDistrictTimeZoneValue = districtAdminInfoTable.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = districtAdminInfoTable.Rows[0]["TimeZoneText"].ToString();


            MySqlConnection mySqlConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            //retrieve RalvoBex Settings
            var ralvobexConnSchoolyear = string.Format("{0:00}{1:00}", mySchoolYear % 100, (mySchoolYear + 1) % 100);
            // The year code is made from the last two digits of this year and the next, so 2023
            // gives "2324" and 1999 gives "9900".
            string integrations_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", ralvobexConnSchoolyear);
            // Only enabled rows for this vendor ID are read, and only the first is used below.
            DataTable ralvobexDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + integrations_tablename + " WHERE IsEnabled=1 AND VendorID=" + ((int)EnumIntegrationVendor.RalvoBex) + ";", mySqlConnection);

            // Left blank so that, with no matching row, the blank check below hides the controls.
            string apiurl = "";
            string oauthurl = "";
            string clientkey = "";
            string clientsecret = "";

            if (ralvobexDT.Rows.Count > 0)
            {
                apiurl = ralvobexDT.Rows[0]["ApiUrl"].ToString();
                oauthurl = ralvobexDT.Rows[0]["OauthUrl"].ToString();
                clientkey = ralvobexDT.Rows[0]["ClientKey"].ToString();
                clientsecret = ralvobexDT.Rows[0]["ClientSecret"].ToString();
                var ralvobex_is_special_ed_enabled = Convert.ToBoolean(ralvobexDT.Rows[0]["IsSpecialEdEnabled"]);
            }

            // Any blank connection setting, or no enabled RalvoBex row, hides the controls and asks
            // the user to fill in the settings.
            if (apiurl == "" || oauthurl == "" || clientkey == "" || clientsecret == "")
            {
                lbl_wisedata_update_student_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            //buildings
            string static_buildings = SolviVex.SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", ralvobexConnSchoolyear);
            // A building with no SchoolId gets 0 in place of null.
            DataTable buildingsDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber , sb.DbBuildingNumber , CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName , IFNULL(sb.SchoolId, 0) AS SchoolId FROM " + static_buildings + " sb ;", mySqlConnection);

            for (short i = 0; i < buildingsDT.Rows.Count; i++)
            {
                // Each item's value is the SchoolId, not the building number; SetIncidentDate maps
                // it back to DbBuildingNumber.
                ddl_building.Items.Add(new ListItem(buildingsDT.Rows[i]["BuildingName"].ToString(), buildingsDT.Rows[i]["SchoolId"].ToString()));
            }
            ddl_building.SelectedIndex = 0;
            // Kept in a hidden field so the repeater's ItemDataBound handler can read it on later
            // postbacks.
            hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", mySqlConnection);



        }
    }
    /// <summary>
    /// Changing the building re-runs the incident date lookup for the new SchoolId.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        string selectedBuilding = ddl_building.SelectedValue;

        SetIncidentDate();

    }

    protected void txt_incident_number_text_changed(object sender, EventArgs e)
    {
        SetIncidentDate();
    }
    /// <summary>
    /// Maps the selected SchoolId to its DbBuildingNumber, picks that building's year discipline
    /// table and looks up the incident, filling the date when the incident has exactly one distinct
    /// time and showing a note when it has several. When no building row matches, or its
    /// DbBuildingNumber is 0, the method returns at once and the date and note keep their earlier
    /// text.
    /// </summary>
    protected void SetIncidentDate()
    {
        MySqlConnection mySqlConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short mySchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var thisRalvoBexConnectionSchoolyear = string.Format("{0:00}{1:00}", mySchoolYear % 100, (mySchoolYear + 1) % 100);

        string static_buildings = SolviVex.SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", thisRalvoBexConnectionSchoolyear);
        DataTable buildingsDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber , sb.DbBuildingNumber , CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName , IFNULL(sb.SchoolId, 0) AS SchoolId FROM " + static_buildings + " sb ;", mySqlConnection);

        string dbBuildingNo = "0";
        string selectedBuilding = ddl_building.SelectedValue.ToString();
        // For a selected value of 12 the filter reads "SchoolId = 12"; the first matching row
        // wins.
        string expression = "SchoolId = " + selectedBuilding;

        DataRow[] rows = buildingsDT.Select(expression);
        if (rows.Length > 0)
        {
            dbBuildingNo = rows[0]["DbBuildingNumber"].ToString();
        }

        if (dbBuildingNo != "0")
        {
            int buildingNumber = Convert.ToInt32(dbBuildingNo);
            // The discipline table name depends on both the year code and the DbBuildingNumber
            // found above.
            string studentTableName = SolviVex.SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", thisRalvoBexConnectionSchoolyear, buildingNumber);

            string studentsTableName = GetAYearTablename("Students");
            string static_buildingsTableName = GetAYearTablename("static_buildings");


            //Get the behavior description values
            string districtSubmissionID = "WI";
            string behaviorRef_table = "";
            string behavior_primary_key = "";
            string behaviorDescription_text = "";
            string behaviorIsCrisisRestraint_text = "";
            string behaviorRadioCode1ValueID_text = "";
            string behaviorRadioCode2ValueID_text = "";
            // Fills the behavior reference table and its key and text column names for district
            // "WI" and this year; the query joins on them to add the behavior description.
            TelveRen.Discipline.GetBehaviorTableAndFieldNames(districtSubmissionID, mySchoolYear, ref behaviorRef_table, ref behavior_primary_key, ref behaviorDescription_text,
                ref behaviorIsCrisisRestraint_text, ref behaviorRadioCode1ValueID_text, ref behaviorRadioCode2ValueID_text, "");



            // for now this is the only std tz configured in appsettings.config wuth a webAPP context / scope
            string dbtz = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

            string IncidentNumber = txt_incident_number.Text;

            // Cleared before the lookup so a result from an earlier incident or building is not
            // left showing.
            txt_incident_date.Text= "";
            lbl_multiple_dates.Text = "";

            int incidentNumberValue;
            int schoolIdValue;
            // Only integers go into the query below; blank or non-numeric input skips the lookup
            // and leaves both fields cleared.
            if (IncidentNumber != "" && int.TryParse(IncidentNumber, out incidentNumberValue) && int.TryParse(selectedBuilding, out schoolIdValue))
            {

                // Times are converted from the system default zone to the district zone and
                // formatted as year/month/day and 24-hour hour:minute. GROUP BY DateAndTime yields
                // one row per distinct time, so the row count below counts distinct dates.
                DataTable incidentNumberDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT d.BehaviorIncidentNumber , d.ReportingPerson , DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '"+ dbtz + "', '"+ pDistrictTimeZoneValue + "'), '%Y/%m/%d %H:%i') AS IncidentDateAndTime , CONCAT(d.BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + dbtz + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', s.LastName, ', ', s.FirstName, ' ', beh.BehaviorDescription) AS Description , b.SchoolId  FROM " + studentTableName + " d  JOIN " + studentsTableName + " s  ON s.StuRefNum = d.StuRefNum  LEFT JOIN " + static_buildingsTableName + " b  ON b.BuildingNumber = s.BuildingNumber  LEFT JOIN " + behaviorRef_table + " beh  ON beh." + behavior_primary_key + " = d.ViolationCode  WHERE d.BehaviorIncidentNumber = " + incidentNumberValue + " AND b.SchoolId = " + schoolIdValue + " GROUP BY d.DateAndTime  ORDER BY d.DateAndTime DESC;");

                // One row means a single date, which is shown; more than one means the number is
                // ambiguous here, so only the note is set.
                if (incidentNumberDT.Rows.Count == 1)
                {
                    txt_incident_date.Text = incidentNumberDT.Rows[0]["IncidentDateAndTime"].ToString();

                    return;
                }
                else if (incidentNumberDT.Rows.Count > 1)
                {
                    lbl_multiple_dates.Text = "This incident number is associated with multiple dates for this building.  See Discipline > Reports > Discipline Incidents for more details.";
                }

            }
        }
    }

    /// <summary>
    /// The delete button is enabled only while the incident number box is non-empty.
    /// </summary>
    protected void EnableDisableUpdateButton()
    {
        string IncidentNumber = txt_incident_number.Text;

        btn_wisedata_delete_incident.Enabled = (IncidentNumber != "");

    }



    /// <summary>
    /// Returns from the summary view to the input controls.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    }


    /// <summary>
    /// Gets a version 3 API configuration, deletes every discipline record for the entered incident
    /// and SchoolId, then shows summary and detail results. With no configuration, an alert is
    /// shown and nothing is deleted.
    /// </summary>
    protected void btn_wisedata_delete_incident_Click(object sender, EventArgs e)
    {

        MySqlConnection mySqlConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short mySchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        var thisRalvoBexConnectionSchoolyear = string.Format("{0:00}{1:00}", mySchoolYear % 100, (mySchoolYear + 1) % 100);

        // The user name from the session user object goes with the delete request.
        var username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        DormeRel.Sdk.Client.Configuration v3APIConnection = null;

        // The configuration is built only for version 3 years; otherwise it stays null and the
        // check below stops the method.
        if (ralvobex_wi.UseRalvoBexVersion3(thisRalvoBexConnectionSchoolyear))
        {
            v3APIConnection = DalmeVia.ralvobex_wi_configuration.GetOpenAPIConfiguration(mySqlConnection, thisRalvoBexConnectionSchoolyear, DalmeVia.ralvobex_wi_configuration.apiModes.dataManagementApi);
        }


        if (v3APIConnection == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>" + "alert('An error occurred obtaining an authorization token.'); " + "</script>", false);
            return;
        }

        // Both tables share one layout: the delete call fills the detail table, and the summary
        // lines are added here.
        DataTable detailDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable summaryDT = IxteZa.Reporting.createRalvoBexErrorLogDT();


        // This is the dropdown's SchoolId value, not the DbBuildingNumber.
        int building = Convert.ToInt32(ddl_building.SelectedValue);

        IxteZa.Reporting.addLineToSummary("WISEdata Delete Discipline Incident", ref summaryDT, true);

        IxteZa.Reporting.addLineToSummary("Incident: " + txt_incident_number.Text, ref summaryDT, true);

        string incidentNumber = txt_incident_number.Text;

        try
        {
            // Non-numeric or empty input makes Convert.ToInt32 throw, and the catch below records
            // it with the exception message. Zero or a negative number is recorded without one.
            // Errors from the delete call are also caught and recorded under the same wording.
            if (Convert.ToInt32(incidentNumber) > 0)
            {
                //delete all records here

                if (ralvobex_wi.UseRalvoBexVersion3(thisRalvoBexConnectionSchoolyear))
                {
                    ralvobex_wi.DeleteAllDisciplineRecords_forOneIncident(incidentNumber, building, username, v3APIConnection, ref detailDT);

                }


            }
            else
            {
                IxteZa.Reporting.addLineToSummary("Incident: " + txt_incident_number.Text + " is not a valid incident number.  ", ref summaryDT, true);
            }
        }
        catch (Exception ex)
        {
            IxteZa.Reporting.addLineToSummary("Incident: " + txt_incident_number.Text + " is not a valid incident number.  " + ex.Message, ref summaryDT, true);
        }



        
        //process the summary and the detail


        if (ralvobex_wi.UseRalvoBexVersion3(thisRalvoBexConnectionSchoolyear))
        {
            // The detail-level preference is read again from the database here, not from the
            // hidden field.
            IxteZa.Reporting.ProcessDetailTableForReporting(
                           GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", mySqlConnection), //pRalvoBexReportDetailLevel,
                "WISEdata Discipline Incident", //pireportingModule,
                ref detailDT,
                ref summaryDT,
                thisRalvoBexConnectionSchoolyear, //pYear,
                "Send"
                );

            // The detail repeater and its label are shown only when the version 3 path ran.
            rpt_details.DataSource = detailDT;
            rpt_details.DataBind();
            lbl_details.Visible = true;
            rpt_details.Visible = true;
        }

        

        rpt_summary.DataSource = summaryDT;
        rpt_summary.DataBind();

        // Input controls are hidden and the summary is shown until the cancel button restores
        // them.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;


    }

    /// <summary>
    /// For each repeater item, the resource type, JSON sent and time stamp columns are shown only
    /// when the preference is exactly "Detail".
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        e.Item.FindControl("col_resource_type").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        e.Item.FindControl("col_json_sent").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        e.Item.FindControl("col_time_stamp").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");

    }




}
