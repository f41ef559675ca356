/*
 * Lets an authorized user pick one recorded run of the scheduled RalvoBex update and print that
 * run's logged API rows as a summary PDF, a detail PDF or a JSON file. On the first load,
 * Page_Load checks access, fills the run dropdown through getMaxRunJob_id and restores the saved
 * detail mode. The print click saves the chosen mode and loads every row for the selected run.
 * CreateDetailDataTable reshapes those rows into the reporting table layout, and
 * Reporting.ProcessDetailTableForReporting fills a DataSet from them. The handler then sends that
 * DataSet to the output that matches the detail mode.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using FileHelpers;
using System.Web.Services;
using MySql.Data.MySqlClient;
using Hangfire.Dashboard;
using Telerik.Web.UI;
using System.Web.Hosting;
using TelmeLio;
using IxteZa;

public class ralvobex_scheduled_update_details : System.Web.UI.Page
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.UpdatePanel update_panel_ralvobex_scheduled_update_details;
    protected System.Web.UI.WebControls.Label lbl_run_id;
    protected System.Web.UI.WebControls.DropDownList ddl_run_id;
    protected System.Web.UI.WebControls.Label lbl_detailMode;
    protected System.Web.UI.WebControls.DropDownList ddl_detailMode;
    protected System.Web.UI.WebControls.Button btn_summary_print;
    protected System.Web.UI.UpdatePanel update_panel_QuickLinks;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Register btn_summary_print as a PostBackControl
        ScriptManager scriptManager = System.Web.UI.ScriptManager.GetCurrent(Page);
        // Registering the button makes its click a full postback instead of an asynchronous
        // partial-page update inside the UpdatePanel.
        scriptManager.RegisterPostBackControl(btn_summary_print);

        // Access is granted when the user ID is -1 or the user holds the EditConfigurationSettings
        // privilege; anyone else is redirected to the not-authorized page.
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(CurrentUserSettings.PrivilegeAction.EditConfigurationSettings))
        {

            // The list is filled only on the first request, so a postback keeps the user's run and
            // mode choices instead of rebinding over them.
            if (!Page.IsPostBack)
            {
                getMaxRunJob_id();
                // The preference is keyed by the session year plus one. "Summary" is passed as the
                // value to use when nothing has been saved.
                ddl_detailMode.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "RalvobexScheduledUpdateDetails_DetailMode", "Summary");
            }

        }
        else
        {
            Response.Redirect("~/NotAuth.aspx");
        }


    }

    /// <summary>
    /// Builds one dropdown entry per run ID and YearAsOfFall pair, so a run that spans two years
    /// appears twice. Each label is the run's earliest timestamp, written as weekday, month, day
    /// with ordinal suffix, year and 12-hour time, followed by the year value. Rows with a blank
    /// timestamp are left out, and entries are sorted by ascending run ID.
    /// </summary>
    protected void getMaxRunJob_id()
    {
        string tablename = "RalvoBex_ScheduledUpdateDetails"; // tablename generic to years as of 2.4.02
        DataTable dt_run_ids = DataAccess.RunSqlQuerywithDataTable("SELECT hangfire_runJob_id , CONCAT( DATE_FORMAT(min(STR_TO_DATE(timestamp, '%Y-%m-%d %H:%i:%s.%x')) , '%a %b %D, %Y - %r'),' - ' , YearAsOfFall ) as Label" +
                                                                    "  FROM " + tablename + " WHERE TRIM(timestamp) <> ''  GROUP BY hangfire_runJob_id, YearAsOfFall  ORDER BY hangfire_runJob_id asc;");
        // With no runs logged, the dropdown stays unbound and empty.
        if (dt_run_ids.Rows.Count > 0)
        {
            DataTable dt_max_runJob_id = DataAccess.RunSqlQuerywithDataTable("SELECT MAX(hangfire_runJob_id) as Max_id FROM " + tablename + " ORDER BY hangfire_runJob_id asc;");

            ddl_run_id.DataSource = dt_run_ids;
            ddl_run_id.DataValueField = "hangfire_runJob_id";
            ddl_run_id.DataTextField = "Label";
            // Setting SelectedValue before DataBind works because the list holds the value and
            // applies it once its items are bound. This preselects the highest, most recent run
            // ID.
            ddl_run_id.SelectedValue = dt_max_runJob_id.Rows[0]["Max_id"].ToString();
            ddl_run_id.DataBind();
        }


    }

    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short yearXXYY = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The mode is saved before any data is read, so the choice is kept even when the run turns
        // out to have nothing to print.
        PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "RalvobexScheduledUpdateDetails_DetailMode", ddl_detailMode.SelectedValue);

        long runJobId;
        // If parsing fails, runJobId stays 0 and the query below looks for run 0.
        long.TryParse(ddl_run_id.SelectedValue, out runJobId);

        string tablename = "RalvoBex_ScheduledUpdateDetails"; // tablename generic to years as of 2.4.02
        // All logged columns for the selected run are fetched. Only some of them are carried into
        // the reporting table.
        DataTable dt_ralvobex_scheduled_update_details = DataAccess.RunSqlQuerywithDataTable("SELECT YearAsofFall, hangfire_runJob_id, ERROR_STU, ERROR, ERROR_CODE, IS_ERROR, METHOD, RESOURCE_TYPE, API_ACTION, " +
                                                            " JSON_SENT, TIMESTAMP, API_RunDuration, ZENRETIX_RunDuration, Stack_Depth, RetriesInvoked, HttpStatusCodes, UpdateDate " +
                                                            " FROM " + tablename + " WHERE hangfire_runJob_id = " + runJobId + ";");
        DataSet DsReport = new DataSet();
        DataTable dt_reportingTable = Reporting.createRalvoBexErrorLogDT();


        // Get the selected building specs
        short buildingIndex = Convert.ToInt16(HttpContext.Current.Session["SchoolSpecsBuildingIndex"]);
        short tempIndex;
        Lic_Specs.Get_Active_Building_Specs(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]), (short)1, Session, out tempIndex);

        // Get the table for the reporting
        DataTable dt_ralvobex_scheduled_update_details_for_reporting = CreateDetailDataTable(dt_ralvobex_scheduled_update_details);
        // The detail mode drives how the reporting rows become DsReport. The year label comes from
        // the first fetched row, and "Send" is passed as a fixed argument.
        Reporting.ProcessDetailTableForReporting(ddl_detailMode.SelectedValue, "", ref dt_ralvobex_scheduled_update_details_for_reporting, ref dt_reportingTable, ref DsReport, dt_ralvobex_scheduled_update_details.Rows[0]["YearAsofFall"].ToString(), "Send");

        // An empty DataSet or a run with no rows ends the request with a browser alert instead of
        // a report.
        if (DsReport == null || DsReport.Tables.Count == 0 || dt_ralvobex_scheduled_update_details_for_reporting.Rows.Count < 1)
        {

            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        // The report date is the short date of the first row's TIMESTAMP.
        string runDate = DateTime.Parse(dt_ralvobex_scheduled_update_details.Rows[0]["TIMESTAMP"].ToString()).ToShortDateString();
        // For run 42 the prefix is "RalvoBex_Scheduled_Update_42_", so a detail PDF is named
        // "RalvoBex_Scheduled_Update_42_Detail_Report_" followed by the run date.
        string reportFilePrefix = $"RalvoBex_Scheduled_Update_{ddl_run_id.SelectedValue}_";
        string reportHeaderText = $"RalvoBex Scheduled Update {ddl_run_id.SelectedValue} - {runDate} Summary";
        string reportSubJobHeader = $"RalvoBex Scheduled Update {ddl_run_id.SelectedValue} - {runDate} Detail";



        // Exactly one of three outputs is produced, chosen by the mode text: "Detail", "Summary"
        // or "OnlyJSON".
        if (ddl_detailMode.SelectedValue == "Detail")
        {
            Reporting.PrintDetailPDF(DsReport, reportHeaderText, reportSubJobHeader, Lic_Specs.GetABuildingSpecsByIndex(buildingIndex).lic_Name, yearXXYY, $"{reportFilePrefix}Detail_Report_{runDate}");
        }
        else if (ddl_detailMode.SelectedValue == "Summary")
        {
            Reporting.PrintSummaryPDF(DsReport, reportHeaderText, reportSubJobHeader, Lic_Specs.GetABuildingSpecsByIndex(buildingIndex).lic_Name, yearXXYY, $"{reportFilePrefix}Summary_Report_{runDate}");
        }
        else if (ddl_detailMode.SelectedValue == "OnlyJSON")
        {
            Reporting.CreateDetailJSONFile(DsReport, Session, yearXXYY, $"{reportFilePrefix}Detail_{runDate}");
        }

        else
        {
            // Any other mode value produces no file, only an alert asking for a detail level.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSelected", "<script language='javascript'>alert('Please select the detail level before attempting to print the report.'); </script>", false);
        }


    }


    /// <summary>
    /// Copies each fetched row, in order, into a fresh table built by createRalvoBexErrorLogDT,
    /// taking fourteen columns by name. YearAsofFall, hangfire_runJob_id and UpdateDate are not
    /// copied, and an empty input returns an empty table.
    /// </summary>
    protected DataTable CreateDetailDataTable(DataTable dt_ralvobex_scheduled_update_details)
    {
        DataTable dt_ralvobexDetailTable = Reporting.createRalvoBexErrorLogDT();

        for (int i = 0; i < dt_ralvobex_scheduled_update_details.Rows.Count; i++)
        {

            DataRow dr_newReportRow = dt_ralvobexDetailTable.NewRow();

            dr_newReportRow["ERROR_STU"] = dt_ralvobex_scheduled_update_details.Rows[i]["ERROR_STU"];
            dr_newReportRow["ERROR"] = dt_ralvobex_scheduled_update_details.Rows[i]["ERROR"];
            dr_newReportRow["ERROR_CODE"] = dt_ralvobex_scheduled_update_details.Rows[i]["ERROR_CODE"];
            dr_newReportRow["IS_ERROR"] = dt_ralvobex_scheduled_update_details.Rows[i]["IS_ERROR"];
            dr_newReportRow["METHOD"] = dt_ralvobex_scheduled_update_details.Rows[i]["METHOD"];
            dr_newReportRow["RESOURCE_TYPE"] = dt_ralvobex_scheduled_update_details.Rows[i]["RESOURCE_TYPE"];
            dr_newReportRow["API_ACTION"] = dt_ralvobex_scheduled_update_details.Rows[i]["API_ACTION"];
            dr_newReportRow["JSON_SENT"] = dt_ralvobex_scheduled_update_details.Rows[i]["JSON_SENT"];
            dr_newReportRow["TIMESTAMP"] = dt_ralvobex_scheduled_update_details.Rows[i]["TIMESTAMP"];
            dr_newReportRow["API_RunDuration"] = dt_ralvobex_scheduled_update_details.Rows[i]["API_RunDuration"];
            dr_newReportRow["ZENRETIX_RunDuration"] = dt_ralvobex_scheduled_update_details.Rows[i]["ZENRETIX_RunDuration"];
            dr_newReportRow["Stack_Depth"] = dt_ralvobex_scheduled_update_details.Rows[i]["Stack_Depth"];
            dr_newReportRow["RetriesInvoked"] = dt_ralvobex_scheduled_update_details.Rows[i]["RetriesInvoked"];
            dr_newReportRow["HttpStatusCodes"] = dt_ralvobex_scheduled_update_details.Rows[i]["HttpStatusCodes"];
            // PERSON is not part of the query, so every copied row gets an empty string there.
            dr_newReportRow["PERSON"] = "";

            dt_ralvobexDetailTable.Rows.Add(dr_newReportRow);
        }
        return dt_ralvobexDetailTable;
    }


}
