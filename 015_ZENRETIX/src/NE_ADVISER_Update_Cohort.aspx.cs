/*
 * Lets a district administrator choose a building and a cohort, then sends a cohort update through
 * the RalvoBex v3 data-management configuration and shows the result as summary and detail
 * repeaters that can later be printed. On first load, Page_Load checks the user's privilege and
 * sets panel visibility from certification and the stored integration settings. It then loads the
 * report-detail preference into a hidden field and fills the building list before the cohort list,
 * because the cohort query reads the selected building. The update click builds the log tables,
 * runs the update, formats the output and keeps the report DataSet in view state. The print and
 * cancel handlers read or clear that DataSet.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Diagnostics.Eventing.Reader;

/// <summary>
/// Mashup of Ajax and method calling.
/// 
/// Includes a 'Not Specified' option to bypass cohort selection ... for those that want to ignore cohorts and 
/// just trigger on the employee identification number ... 
/// </summary>
public partial class NE_ADVISER_Update_Cohort : System.Web.UI.Page
{
    /// <summary>
    /// Kept in view state so it survives postbacks; reads as an empty string rather than null when
    /// it has never been set.
    /// </summary>
    public String pStuRefNum
    {
        get
        {
            string sNumber = (String)ViewState["StuRefNum"];
            if (sNumber != null)
            {
                return (sNumber);
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// View state carries the report DataSet from the update click to a later print click. It is
    /// null before any update and after cancel, which the print handler checks.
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
        // RegisterPostBackControl makes these controls cause full postbacks instead of
        // asynchronous partial-page updates.
        ScriptManager ScriptManager1 = ScriptManager.GetCurrent(Page);
        ScriptManager1.RegisterPostBackControl(ddl_building);
        ScriptManager1.RegisterPostBackControl(ddl_cohorts);
        ScriptManager1.RegisterPostBackControl(btn_adviser_update_cohort);
        ScriptManager1.RegisterPostBackControl(btn_summary_cancel);
        ScriptManager1.RegisterPostBackControl(btn_summary_print);

        // The one-argument Response.Redirect ends the current response, so the rest of the page
        // load does not run for users without the district-admin privilege.
        if (!CurrentUserSettings.GetCurrentUserPriv(UserRoles.DISTRICTADMIN))      // Is non-district admin ...
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!Page.IsPostBack)
        {
            // Convert.ToInt16 turns a missing session value into 0, so a missing year gives year 0
            // to the certification checks and the year string.
            short nSchoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
            pnl_precertification.Visible = !DalmeVia.Certification.IsNebraskaCertified(nSchoolSpecsYear);
            pnl_controls.Visible = DalmeVia.Certification.IsNebraskaCertified(nSchoolSpecsYear);

            MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // Two-digit start and end years; for example, 2023 gives "23" and "24", so the string
            // is "2324", and 2099 gives "9900".
            string yearXXYY = string.Format("{0:00}{1:00}", nSchoolSpecsYear % 100, (nSchoolSpecsYear + 1) % 100);
            string tblName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Looks up the enabled RalvoBex vendor row in that year's integrations table; only the
            // first row returned is read below.
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable($"SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM {tblName} WHERE IsEnabled=1 AND VendorID={(int)SharedStuff_General.IntegrationVendors.Ralvobex};", myConnection);
            string OauthUrl = "";
            string ApiUrl = "";
            string ClientKey = "";
            string ClientSecret = "";
            if (dt.Rows.Count > 0)
            {
                ApiUrl = dt.Rows[0]["ApiUrl"].ToString();
                OauthUrl = dt.Rows[0]["OauthUrl"].ToString();
                ClientKey = dt.Rows[0]["ClientKey"].ToString();
                ClientSecret = dt.Rows[0]["ClientSecret"].ToString();
            }

            // The controls panel is hidden when any one of the four RalvoBex values is empty, or when
            // no enabled RalvoBex integration row exists. In that case all four values stay "". This
            // overrides the certification result set above.
            if (ApiUrl == "" || OauthUrl == "" || ClientKey == "" || ClientSecret == "")
            {
                lbl_adviser_update_cohort_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }


            // The preference goes into a hidden field so the repeater binding and the print
            // handler can use it on later postbacks.
            Load_NeRalvoBex_Prefs();

            // Buildings must be loaded first, because LoadCohorts reads ddl_building.SelectedValue
            // to choose its tables.
            LoadBuildings(myConnection, yearXXYY);

            LoadCohorts(myConnection);

            ddl_cohorts.Enabled = true;
            ddl_cohorts.SelectedIndex = -1;
            ddl_cohorts.Focus();
        }

    }

    /// <summary>
    /// Fills the building list only when GetBuildings returns rows. GetNuggetSpecs supplies the
    /// count, and each entry shows "number - name" with the number as its value. Items are added to
    /// any already present, and the first one is selected.
    /// </summary>
    protected void LoadBuildings(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY)
    {
        if (Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection).Rows.Count > 0)
        {
            short schlCount = 0;
            Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out schlCount, myConnection);
            for (short b = 0; b < schlCount; b++)
            {
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(b).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(b).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(b).lic_Number));
            }
            ddl_building.SelectedIndex = 0;
        }
    }

    protected void LoadCohorts(MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        // The selected building number picks the building-specific activity tables used below.
        int nBldgNum = Convert.ToInt16(ddl_building.SelectedValue);

        string tblAdvDefs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", nBldgNum);
        string tblActYearSpecificDefs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_YearSpecificDefs", nBldgNum);

        short SchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Because the WHERE clause tests columns of the year-specific table, activities with no
        // matching row for the session year are dropped despite the LEFT JOIN. Only active,
        // state-reportable cohorts are listed, sorted by name.
        StringBuilder sb = new StringBuilder();
        sb.Append("SELECT ");
        sb.Append(" a.AutoSequenceID ");
        sb.Append(" , a.ActivityCode AS ActivityID ");
        sb.Append(" , a.ActivityName ");
        sb.Append(" , ays.Advisor ");
        sb.Append(" FROM " + tblAdvDefs + " a ");
        sb.Append(" LEFT JOIN " + tblActYearSpecificDefs + " ays ");
        sb.Append(" ON a.AutoSequenceID = ays.ActivityCodeSequenceID ");
        sb.Append(" AND ays.SchoolYear = " + SchoolYear.ToString() + " ");
        sb.Append(" WHERE ays.IsActive = 1 ");
        sb.Append(" AND ays.IsStateReportableCohort = 1 ");
        sb.Append(" ORDER BY ActivityName;");

        DataTable dt_editable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sb.ToString(), myConnection);

        ddl_cohorts.DataTextField = "ActivityName";
        ddl_cohorts.DataValueField = "ActivityID";
        ddl_cohorts.DataSource = dt_editable;
        ddl_cohorts.DataBind();
        // add non-cohort designation option and set it as default ...
        ddl_cohorts.Items.Insert(0, new ListItem("Not Specified", "0"));
        // With "0" selected, the update click falls back to the typed cohort id.
        ddl_cohorts.SelectedValue = "0";
    }

    /// <summary>
    /// The resource-type, JSON-sent and time-stamp columns are shown only when the stored
    /// preference is exactly "Detail". Summary, OnlyJSON and any other value hide them.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
    }

    /// <summary>
    /// Rebinding the cohorts list for the new building replaces its items, so "Not Specified" is
    /// inserted again and reselected.
    /// </summary>
    protected void ddl_building_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        LoadCohorts(myConnection);

        Save_NeRalvoBex_Prefs();
        update_panel_main.Update();
    }

    /// <summary>
    /// Copies the chosen cohort id into the text box, so picking "Not Specified" writes "0" there.
    /// </summary>
    protected void ddl_cohorts_changed(object sender, EventArgs e)
    {
        string cohortId = ddl_cohorts.SelectedValue;
        txt_cohort_id.Text = cohortId;

        update_panel_main.Update();
    }

    protected void Load_NeRalvoBex_Prefs()
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Falls back to "Summary" when no RalvoBexReportDetailLevel preference is stored.
        hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
    }

    protected void Save_NeRalvoBex_Prefs()
    {
    }

    /// <summary>
    /// Clearing the stored DataSet means a print after cancel reports that no data was found.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }

    /// <summary>
    /// Checks that the year uses RalvoBex v3 and that a configuration was obtained. It then writes
    /// header lines, runs the update or records why it was skipped, formats the report, binds both
    /// repeaters and switches to the summary panel.
    /// </summary>
    protected void btn_adviser_update_cohort_Click(object sender, EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short SchYr = Convert.ToInt16(Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", SchYr % 100, (SchYr + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        MelbeLix.Sdk.Client.Configuration objWSConfig = null;
        // Cohort updates are only supported through the RalvoBex v3 configuration. For other years
        // the user gets an alert and the click does nothing else.
        if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            objWSConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Not Available in Ralvobex V2", "<script language='javascript'>alert('Managing Cohort Resources is only available using Ralvobex V3 or later.'); </script>", false);
            return;
        }

        // A null configuration is reported as a failure to obtain an authorization token, and
        // nothing is sent.
        if (objWSConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // RalvoBexErrorDT collects the summary lines and dtErrorMessages the detail lines; both
        // are passed by ref to the update and to the reporting step.
        DataTable RalvoBexErrorDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtErrorMessages = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet dsPdfData = new DataSet();

        // With "Not Specified" chosen, the id typed in txt_cohort_id is used instead; for example,
        // a typed "1234" is sent as the cohort id.
        string cohortId = ddl_cohorts.SelectedValue;
        if (cohortId == "0")
            cohortId = txt_cohort_id.Text;
        int buildingNumber = Convert.ToInt16(ddl_building.SelectedValue);

        // The summary opens with a building line, a blank line, a cohort line and another blank
        // line, ahead of any lines the update adds.
        DataRow dr1 = RalvoBexErrorDT.NewRow();
        dr1["ERROR"] = "Building: " + buildingNumber.ToString();
        RalvoBexErrorDT.Rows.Add(dr1);

        DataRow drBlankLine = RalvoBexErrorDT.NewRow();
        drBlankLine["ERROR"] = "";
        RalvoBexErrorDT.Rows.Add(drBlankLine);

        DataRow dr2 = RalvoBexErrorDT.NewRow();
        dr2["ERROR"] = "Cohort: " + cohortId;
        RalvoBexErrorDT.Rows.Add(dr2);

        drBlankLine = RalvoBexErrorDT.NewRow();
        drBlankLine["ERROR"] = "";
        RalvoBexErrorDT.Rows.Add(drBlankLine);

        // An empty id or "0" skips the update and only adds a message line; the report is still
        // built and shown.
        if (cohortId != "" && cohortId != "0")
        {
            // The checkbox state is passed through as the delete option for the update.
            ralvobex_ne.UpdateCohort(myConnection, buildingNumber, cohortId, yearXXYY, cb_do_deletes.Checked, objWSConfig, ref RalvoBexErrorDT, ref dtErrorMessages);
        }
        else
        {
            DataRow dr3 = RalvoBexErrorDT.NewRow();
            dr3["ERROR"] = "Cohort ID not set.  Please specify a cohort to delete.";
            RalvoBexErrorDT.Rows.Add(dr3);
        }

        // Reading the preference again means the report uses the current stored setting rather
        // than the value loaded with the page.
        hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);

        // Fills dsPdfData from the two log tables according to the preference; that DataSet is
        // what the print handler later outputs.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "ADVISER Update Cohort", ref dtErrorMessages, ref RalvoBexErrorDT, ref dsPdfData, yearXXYY, "Send");

        ds_pdfData = dsPdfData;
        rpt_details.DataSource = dtErrorMessages;
        rpt_details.DataBind();

        rpt_summary.DataSource = RalvoBexErrorDT;
        rpt_summary.DataBind();


        // Hides the input controls and shows the results, which stay visible until cancel is
        // clicked.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Chooses the output from the hidden preference: "Detail" and "Summary" produce PDFs,
    /// "OnlyJSON" produces a JSON file, and any other value shows an alert.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short SchYr = Convert.ToInt16(Session["schoolSpecsYear"]);

        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
        }
        else
        {
            string outputType = "ADVISER_Update_Cohort_";
            if (hdn_ralvobexReportingPreference.Value == "Detail")
            {
                // The building name comes from the building at index 0 in Lic_Specs, not from the
                // drop-down selection.
                IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, SchYr, outputType + "Detail_Report");
            }
            else if (hdn_ralvobexReportingPreference.Value == "Summary")
            {
                IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, SchYr, outputType + "Summary_Report");
            }
            else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
            {
                IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, SchYr, outputType);
            }
            else
            {
                // Reached when the preference matches none of the three known values, for example
                // when it is empty.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
                return;
            }
        }
    }
}
