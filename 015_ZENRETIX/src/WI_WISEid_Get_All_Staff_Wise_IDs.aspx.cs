/*
 * Page that fetches all staff IDs through ralvobex_wi.GetAllStaff and shows the outcome as summary
 * and detail tables. First load sets a 900-second partial-postback timeout, checks privilege and
 * reads the enabled vendor row with ID 5 for the year. It hides the controls when any setting is
 * blank and stores the profile and reporting level in hidden fields. The button handler gets an
 * API configuration, fetches, formats and binds the results, then swaps the placeholders, and
 * cancel swaps them back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using System.Net.Http;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using iTextSharp.text.pdf;
using static ZENRETIX.DalmeVia;
using TelmeLio;
using SolviVex;
using GalmeNia;
using DormeRel.Sdk.Api;
using DormeRel.Sdk.Model;


public partial class WI_WISEid_Get_All_Staff_Wise_IDs : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {

        // The timeout, the privilege check and the settings load all run only on the initial
        // request, not on postbacks.
        if (!Page.IsPostBack)
        {

            //---  Timeout  ---//
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            // Fixed at 900 seconds rather than read from a preference.
            scriptManager.AsyncPostBackTimeout = 900;



            if (!CurrentUserSettings.GetCurrentUserPriv(7)) { Response.Redirect("~/NotAuth.aspx"); }


            //---  Load Settings  ---//
            MySqlConnection myConnection002 = new MySqlConnection(DataAccess.ConnectionString());
            short sy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            string yearXXYY = string.Format("{0:00}{1:00}", (sy % 100), ((sy + 1) % 100));
            string tablename_Integrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            DataTable dt_integration_setting = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + tablename_Integrations + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";", myConnection002);
            string oauthUrl = "";
            string apiUrl = "";
            string clientKey = "";
            string clientSecret = "";
            string profile = "";
            if (dt_integration_setting.Rows.Count > 0)
            {
                apiUrl = dt_integration_setting.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dt_integration_setting.Rows[0]["OauthUrl"].ToString();
                clientKey = dt_integration_setting.Rows[0]["ClientKey"].ToString();
                clientSecret = dt_integration_setting.Rows[0]["ClientSecret"].ToString();
                profile = dt_integration_setting.Rows[0]["Profile"].ToString();
            }

            // A missing vendor row leaves every field empty, so it also shows the red note and
            // hides the controls.
            if ((apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "" || profile == ""))
            {
                lbl_ralvobex_settings.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                lbl_ralvobex_settings.ForeColor = System.Drawing.Color.Red;
                ph_ralvobex_controls.Visible = false;
            }
            hdn_profile.Value = profile;

            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection002);
        }
    }

    protected void btn_get_all_staff_Click(object sender, EventArgs e)
    {

        //---  Log / Detail Tables ---//
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short sy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (sy % 100), ((sy + 1) % 100));
        string profile = hdn_profile.Value;

        DataTable dt_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        //-------  Get Access Token  -------//

        DormeRel.Sdk.Client.Configuration openAPIConfig = null;


        // Gets the configuration for the data-management API mode. A null result stops the handler
        // after a browser alert, before any fetch.
        openAPIConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_wi_configuration.apiModes.dataManagementApi);
        if (null == null && openAPIConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        //---------  Get All Staff  ---------//
        ralvobex_wi.GetAllStaff(myConnection, yearXXYY, openAPIConfig, ref dt_detail);

        // Builds dt_summary from dt_detail under the stored detail level, using the given heading
        // text.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "RalvoBex Process - Get All Staff ", ref dt_detail, ref dt_summary, yearXXYY, "Send");

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        string distinct_col_names = "ERROR_STU, ERROR";
        DataTable data_table_detail_tbl = dt_detail;
        // Sorts by ERROR_STU, then ERROR, both ascending. ToTable copies the rows in that order
        // and keeps duplicates. data_table_detail_tbl is the same object as dt_detail, so this
        // sort is set on dt_detail's own view.
        data_table_detail_tbl.DefaultView.Sort = distinct_col_names;
        DataTable itemsTable = data_table_detail_tbl.DefaultView.ToTable();

        //---  Detail Table  ---//
        rpt_detail.DataSource = itemsTable;
        rpt_detail.DataBind();

        // Shows the results and hides the input controls; btn_cancel_summary_Click reverses this.
        ph_summary.Visible = true;
        ph_ralvobex_controls.Visible = false;

    }

    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_ralvobex_controls.Visible = true;
        ph_summary.Visible = false;
    }
}
