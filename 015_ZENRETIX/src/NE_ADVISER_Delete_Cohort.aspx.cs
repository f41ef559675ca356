/*
 * Lets an adviser delete one state-reportable cohort record through the RalvoBex data management
 * API, then review and print the outcome. On first load it checks certification and vendor
 * settings, fills the building list, and then fills the cohort list for the selected building;
 * changing the building refills the cohorts. The delete click builds summary and detail log
 * tables, calls the remote delete, and keeps the report DataSet in ViewState so the print click on
 * a later postback can turn it into a PDF or JSON file. The reporting detail level sits in a
 * hidden field and is read by the repeater binding and by printing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Configuration;


using System.Web.Hosting;
using Owin;
using Twilio;
using Newtonsoft.Json;


using FileHelpers;
using ZENRETIXShared;
using ZENRETIX_RalvoBex_Client_Library;
using ZENRETIXInterface;

using m = MySql.Data.MySqlClient;
using ds_st = ZENRETIXShared.Specs_thread_safe;

public partial class NE_ADVISER_Delete_Cohort : Page
{
    protected progress Progress1;
    /// <summary>
    /// Holds the reporting detail level; "Detail", "Summary" and "OnlyJSON" are the values the
    /// print handler acts on, and only "Detail" shows the extra repeater columns.
    /// </summary>
    protected HiddenField hdn_ralvobexReportingPreference;

    protected Panel pnl_nebraska_precertification;
    protected Label Label3;
    /// <summary>
    /// Backed by ViewState so it survives postbacks; an unset value reads as an empty string rather
    /// than null.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            String s = (String)ViewState["StuRefNum"];
            return (s != null) ? s : string.Empty; 
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    protected Panel pnl_controls;
    protected UpdatePanel update_panel_main;
    protected Label lbl_adviser_delete_cohort_note;
    protected Label lbl_adviser_delete_cohort;
    protected Label lbl_building;
    protected DropDownList ddl_building;
    protected Label lbl_cohorts;
    protected DropDownList ddl_cohorts;
    protected Label lbl_cohort_id;
    protected TextBox txt_cohort_id;
    protected Button btn_adviser_delete_cohort;

    protected Panel pnl_summary;
    protected UpdatePanel update_panel_summary;

    protected Button btn_summary_print;
    protected Button btn_summary_cancel;

    protected Panel pnl_summary_detail;
    protected Label lbl_summary;
    protected Repeater rpt_summary;
    protected Label lbl_details;
    protected Repeater rpt_details;

    /// <summary>
    /// Report data carried in ViewState from the delete click to the print click; it is null before
    /// any delete has run and again after cancel.
    /// </summary>
    private DataSet ds_pdfData
    {
        get
        {
            return (DataSet)ViewState["ds_pdfData"];
        }
        set
        {
            ViewState["ds_pdfData"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering these controls as postback controls makes them trigger full page postbacks
        // even though they sit inside an UpdatePanel.
        ScriptManager scriptMan = ScriptManager.GetCurrent(this.Page);
        scriptMan.RegisterPostBackControl(ddl_building);
        scriptMan.RegisterPostBackControl(ddl_cohorts);
        scriptMan.RegisterPostBackControl(btn_adviser_delete_cohort);
        scriptMan.RegisterPostBackControl(btn_summary_cancel);
        scriptMan.RegisterPostBackControl(btn_summary_print);

        // Users without the adviser privilege are redirected before any data or RalvoBex settings are
        // loaded.
        if (!CurrentUserSettings.GetCurrentUserPriv(ReUsableStuff_thread_safe.PrivPages.ADVISER))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }


        // Setup runs only on the first request, so postbacks keep the user's current selections
        // instead of reloading the lists.
        if (!Page.IsPostBack)
        {
            Int16 Year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            pnl_nebraska_precertification.Visible = !DalmeVia.Certification.IsNebraskaCertified(Year);
            pnl_controls.Visible = DalmeVia.Certification.IsNebraskaCertified(Year);

            m.MySqlConnection myConnection;
            myConnection = new m.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // Two-digit start and end years, so 2023 gives "2324" and 1999 gives "9900"; this
            // suffix picks the year-specific tables.
            string yearXXYY = String.Format("{0:00}{1:00}", Year % 100, (Year + 1) % 100);

            string Integrations_Tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

            // Reads the enabled settings row for vendor ID 5; only the first returned row is used
            // below.
            string strSQL = "SELECT " +
                "VendorID, " +
                "VendorName, " +
                "IsEnabled, " +
                "OauthUrl, " +
                "ApiUrl, " +
                "ClientKey, " +
                "ClientSecret " +
                "FROM " + Integrations_Tablename + " WHERE IsEnabled=1 AND VendorID=" + "5" + ";";
            DataTable apiSettings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQL, myConnection);

            string Oauth = "";
            string apiUrl = "";
            string clientKey = "";
            string clientSecret = "";

            if (apiSettings.Rows.Count > 0)
            {
                apiUrl = apiSettings.Rows[0]["ApiUrl"].ToString();
                Oauth = apiSettings.Rows[0]["OauthUrl"].ToString();
                clientKey = apiSettings.Rows[0]["ClientKey"].ToString();
                clientSecret = apiSettings.Rows[0]["ClientSecret"].ToString();
            }

            // Any missing RalvoBex setting, including no enabled row for vendor 5, hides the controls
            // even on a certified year.
            if (apiUrl == "" || Oauth == "" || clientKey == "" || clientSecret == "")
            {
                lbl_adviser_delete_cohort_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }


            // Fills the hidden detail-level field before the lists are built.
            Load_NeRalvoBex_Prefs();

            LoadBuildings(myConnection, yearXXYY);

            // LoadCohorts reads ddl_building.SelectedValue, so it has to run after LoadBuildings
            // has selected the first building.
            LoadCohorts(myConnection);


            ddl_cohorts.Enabled = true;
            // Clears the "0" selection made in LoadCohorts; a DropDownList with no selection still
            // renders its first item, "Not Specified", as chosen.
            ddl_cohorts.SelectedIndex = -1;
            ddl_cohorts.Focus();

        }
    }

    /// <summary>
    /// Adds one entry per building, shown as "number - name" and valued by the license number, only
    /// when the year's building table has rows; otherwise the list stays empty.
    /// </summary>
    protected void LoadBuildings(m.MySqlConnection myConnection, string yearXXYY)
    {

        if (Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows.Count > 0)
        {
            //Load buildingspecs
            Int16 numBuildings = 0;
            Lic_Specs_thread_safe.SchoolSpecsData[] buildingspecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            // The call reports the building count through numBuildings; each entry is then read
            // back by index through Lic_Specs.
            Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out numBuildings, myConnection);
            for (short i = 0; i < numBuildings; i++)
            {
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number
                + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name,
                Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }

            // Selecting the first building gives LoadCohorts a building number to query.
            ddl_building.SelectedIndex = 0;
        }

    }
    /// <summary>
    /// Rebinds the cohort list from the selected building's activity tables; DataBind replaces the
    /// earlier items, so calling it again after a building change leaves no stale cohorts.
    /// </summary>
    protected void LoadCohorts(m.MySqlConnection myConnection)
    {
        int building = Convert.ToInt16(ddl_building.SelectedValue);

        string Year_Activities_DefsMainTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", building);
        string Activities_YearSpecificDefs_Tablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_YearSpecificDefs", building);
        short intSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Only activities that have a year-specific row for the current school year, with IsActive
        // = 1 and IsStateReportableCohort = 1, are returned, sorted by name; each item's value is
        // the ActivityCode.
        DataTable dtActivities = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                            "SELECT " +
                            "a.AutoSequenceID , " +
                            "a.ActivityCode AS ActivityID , " +
                            "a.ActivityName , " +
                            "ays.Advisor " +
                            "FROM " + Year_Activities_DefsMainTablename + " a " +
                            "LEFT JOIN " + Activities_YearSpecificDefs_Tablename + " ays " +
                            "ON a.AutoSequenceID = ays.ActivityCodeSequenceID " +
                            " AND ays.SchoolYear = " + intSchoolYear.ToString() +
                            " WHERE ays.IsActive = 1 " +
                            " AND ays.IsStateReportableCohort = 1 " +
                            "ORDER BY ActivityName;", myConnection);

        ddl_cohorts.DataTextField = "ActivityName";
        ddl_cohorts.DataValueField = "ActivityID";
        ddl_cohorts.DataSource = dtActivities;
        ddl_cohorts.DataBind();

        // The "0" placeholder tells the delete handler to take the cohort ID from the text box
        // instead.
        ddl_cohorts.Items.Insert(0, new ListItem("Not Specified", "0"));

        ddl_cohorts.SelectedValue = "0";

    }

    /// <summary>
    /// Hides the resource type, JSON sent and time stamp columns for every detail level except
    /// "Detail".
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
    }

    /// <summary>
    /// Refills the cohort list for the newly chosen building and refreshes the main UpdatePanel so
    /// the new list is shown.
    /// </summary>
    protected void ddl_building_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection;
        myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        LoadCohorts(myConnection);
        Save_NeRalvoBex_Prefs();

        update_panel_main.Update();
    }
    /// <summary>
    /// Copies the chosen cohort ID into the text box; choosing "Not Specified" puts "0" there.
    /// </summary>
    protected void ddl_cohorts_changed(object sender, EventArgs e)
    {
        string selectedValue = ddl_cohorts.SelectedValue;
        txt_cohort_id.Text = selectedValue;
        update_panel_main.Update();
    }
    protected void Load_NeRalvoBex_Prefs()
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection;
        myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
    }
    protected void Save_NeRalvoBex_Prefs()
    {
    }
    /// <summary>
    /// Returns to the input controls and drops the stored report data, so print shows its "no data"
    /// alert until another delete runs.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;

        ds_pdfData = null;

    }


    /// <summary>
    /// Resolves the API configuration, works out the cohort and root organization, sends one delete
    /// request, then binds the logs to the repeaters and switches to the summary panel.
    /// </summary>
    protected void btn_adviser_delete_cohort_Click(object sender, EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection;
        myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short intSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string yearXXYY = String.Format("{0:00}{1:00}", intSchoolYear % 100, (intSchoolYear + 1) % 100);

        CurrentUserSettings userSettings = (CurrentUserSettings)Session["currUserObject"];
        string username = userSettings.UserName;

        MelbeLix.Sdk.Client.Configuration api_config;
        // Cohort deletion is offered only on RalvoBex version 3 or later; older years get an alert
        // and no request is made.
        if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            api_config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);

        }
        else
        {
            Page.ClientScript.RegisterStartupScript(typeof(Page), "Not Available in Ralvobex V2",
                        "<script language='javascript'>alert('Managing Cohort Resources is only available using Ralvobex V3 or later.'); </script>", false);
            return;
        }

        // A null configuration means no authorization token was obtained, so the delete is
        // abandoned with an alert.
        if (api_config == null)
        {
            Page.ClientScript.RegisterStartupScript(typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;

        }

        DataTable dtRalvoBexError_Summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtRalvoBexError_Detail = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // This local shadows the ViewState property; it is filled by reference during report
        // processing and copied into ViewState afterwards.
        DataSet ds_pdfData = new DataSet();

        // A real dropdown selection wins; with "Not Specified" the typed ID is used, which allows
        // deleting a cohort that is not in the list.
        string cohortId = ddl_cohorts.SelectedValue;
        if (cohortId == "0")
        {
            cohortId = txt_cohort_id.Text;
        }


        int building = Convert.ToInt16(ddl_building.SelectedValue);

        // The summary always starts with four rows: the building, a blank row, the cohort, and
        // another blank row, written before any outcome of the request.
        DataRow errorRow2 = dtRalvoBexError_Summary.NewRow();
        errorRow2["ERROR"] = "Building: " + building.ToString();
        dtRalvoBexError_Summary.Rows.Add(errorRow2);

        DataRow errorRowBlank3 = dtRalvoBexError_Summary.NewRow();
        errorRowBlank3["ERROR"] = "";
        dtRalvoBexError_Summary.Rows.Add(errorRowBlank3);

        DataRow errorRow = dtRalvoBexError_Summary.NewRow();
        errorRow["ERROR"] = "Cohort: " + cohortId;
        dtRalvoBexError_Summary.Rows.Add(errorRow);

        DataRow errorRowBlank = dtRalvoBexError_Summary.NewRow();
        errorRowBlank["ERROR"] = "";
        dtRalvoBexError_Summary.Rows.Add(errorRowBlank);

        int rootOrgID = 0;
        // Building number 0 selects the district-level LEA ID as the root organization instead of
        // a school ID.
        if (building != 0)
        {
            rootOrgID = GalmeNia.Common_thread_safe.GetSchoolId(building.ToString(), myConnection, yearXXYY);
        }
        else
        {
            rootOrgID = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        }

        // The RalvoBex cohort identifier is the root organization ID with the cohort ID appended as
        // text, so school 123 and cohort "45" give "12345"; the same cohort ID maps to a different
        // RalvoBex record under each building.
        string cohortRalvoBexId = $"{rootOrgID}{cohortId}";
        // An empty text box or a typed "0" skips the request and adds a row to the summary asking
        // for a cohort.
        if (cohortId != "" && cohortId != "0")
        {
            ralvobex_ne.DeleteOneCohort_ForACohortID(cohortRalvoBexId, api_config, ref dtRalvoBexError_Detail);
        }
        else
        {
            DataRow dataRowNoCohort = dtRalvoBexError_Summary.NewRow();
            dataRowNoCohort["ERROR"] = "Cohort ID not set.  Please specify a cohort to delete.";
            dtRalvoBexError_Summary.Rows.Add(dataRowNoCohort);
        }

        // Reloads the detail level at click time, so the report follows the stored preference even
        // if it changed after the page loaded.
        hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);

        // Uses the detail level to fill the detail and summary tables and the report DataSet, all
        // passed by reference.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "ADVISER Delete Cohort", ref dtRalvoBexError_Detail, ref dtRalvoBexError_Summary, ref ds_pdfData, yearXXYY, "Send");
        this.ds_pdfData = ds_pdfData;
        rpt_details.DataSource = dtRalvoBexError_Detail;
        rpt_details.DataBind();
        rpt_summary.DataSource = dtRalvoBexError_Summary;
        rpt_summary.DataBind();

        // The input panel is hidden while the summary is shown; cancel reverses this.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Turns the stored report DataSet into a PDF or JSON file according to the detail level.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {

        Int16 Year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Data is missing before any delete has run or after cancel has cleared it.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint",
                        "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        string filenameBeginning = "ADVISER_Delete_Cohort_";

        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            // The first building's name is passed to the report along with the summary and detail
            // label texts.
            IxteZa.Reporting.PrintDetailPDF(this.ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, Year, filenameBeginning + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(this.ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, Year, filenameBeginning + "Summary_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            // The JSON export is passed the session and the file name prefix, not a report name.
            IxteZa.Reporting.CreateDetailJSONFile(this.ds_pdfData, Session, Year, filenameBeginning);
        }
        else
        {
            // Any other detail level, including an empty one, produces only an alert asking the
            // user to set it.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet",
                        "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
            return;

        }
    }
}
