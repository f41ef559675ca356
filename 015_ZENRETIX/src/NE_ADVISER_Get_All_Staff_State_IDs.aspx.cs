/*
 * Lets a user with integration privilege fetch all staff from the RalvoBex API and view the
 * results as a summary and a sorted detail list. On the first load, Page_Load checks the user's
 * rights and the vendor settings for the session's school year. It also stores the report-detail
 * preference in a hidden field, which the click handler reads on a later postback.
 * btn_get_all_staff_Click builds an API configuration and fills an error and detail table. It then
 * derives a summary from that table and swaps the control placeholder for the summary placeholder,
 * and the cancel button swaps them back.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Data;
using System.Drawing;
using TelmeLio;
using ralvobex_zenretix = IxteZa.CRalvoBexProcessing;
using ralvobex_ne = IxteZa.Nebraska;
using ralvobex_wi = IxteZa.Wisconsin;
using ralvobex_ne_configuration = IxteZa.NebraskaGetApiConfiguration;
using static IxteZa.Reporting;

#region Additional Usings Here
using SolviVex;
using GalmeNia;
#endregion

public partial class NE_ADVISER_Get_All_Staff_State_IDs : System.Web.UI.Page
{
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Raises the async postback timeout to 900 seconds so a long staff fetch triggered
            // from this page is not cut off.
            ScriptManager.GetCurrent(Page).AsyncPostBackTimeout = 900;  //for 900 seconds

            if (!CurrentUserSettings.GetCurrentUserPriv(7))  // integration
            {
                // Redirect with the default end-response behaviour stops the request here, so
                // unauthorised users never reach the settings lookup.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

            short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Builds the two-digit year pair used in table names and RalvoBex calls, e.g. 2023 gives
            // "2324" and 2099 gives "9900".
            string year = String.Format("{0:00}{1:00}", currentSchoolYear % 100, (currentSchoolYear + 1) % 100);
            string currentIntegrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", year);

            // Reads only enabled rows with VendorID 5, and only the first returned row is used
            // below.
            DataTable dtRalvoBexSettings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + currentIntegrationsTableName + 
                                                                                                                                        " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", conn);

            // get the RalvoBex administration setup values
            string oauth_url = "";
            string api_url = "";
            string client_key = "";
            string client_secret = "";
            if (dtRalvoBexSettings.Rows.Count > 0)
            {
                api_url = dtRalvoBexSettings.Rows[0]["ApiUrl"].ToString();
                oauth_url = dtRalvoBexSettings.Rows[0]["OauthUrl"].ToString();
                client_key = dtRalvoBexSettings.Rows[0]["ClientKey"].ToString();
                client_secret = dtRalvoBexSettings.Rows[0]["ClientSecret"].ToString();
            }

            // Covers both a missing settings row and a partly filled one; hiding the controls
            // keeps the fetch button out of reach until every value is set.
            if ((api_url == "") || (oauth_url == "") || (client_key == "") || (client_secret == ""))
            {
                lbl_ralvobex_settings.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                lbl_ralvobex_settings.ForeColor = Color.Red;
                ph_ralvobex_controls.Visible = false;
            }

            // Falls back to "Summary" when no preference is stored; the hidden field carries the
            // value into the click postback.
            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", conn);
        }
    }

    protected void btn_get_all_staff_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Recomputed because the click runs in a separate request from Page_Load; for example,
        // 2023 again gives "2324".
        string year = String.Format("{0:00}{1:00}", currentSchoolYear % 100, (currentSchoolYear + 1) % 100);

        // Both tables share one schema: the fetch writes rows into dtErrors, and the summary is
        // then built from them.
        DataTable dtPublishedDetails = createRalvoBexErrorLogDT();     // used for building the summary table
        DataTable dtErrors = createRalvoBexErrorLogDT();               // error log and detail table

        MelbeLix.Sdk.Client.Configuration api_configuration = null;

        // If this check fails or login fails, api_configuration stays null and the user gets the
        // alert below instead of a fetch.
        if (ralvobex_zenretix.UseRalvoBexVersion3(year))
        {
            // This next call returns null if we were unable to log in.
            api_configuration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, year, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }

        if (api_configuration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // When this check is false, both tables stay empty and an empty summary is still shown.
        if (ralvobex_wi.UseRalvoBexVersion3(year))
        {
            ralvobex_ne.GetAllStaff_report(api_configuration, ref dtErrors);

            ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "RalvoBex Process - Get All Staff ", ref dtErrors, ref    dtPublishedDetails, year, "Send");   
        }
        
        rpt_summary.DataSource = dtPublishedDetails;
        rpt_summary.DataBind();

        // Sorts the detail rows by ERROR_STU, then by ERROR; ToTable copies them in that order for
        // binding.
        dtErrors.DefaultView.Sort = "ERROR_STU, ERROR";

        DataTable dt2 = dtErrors.DefaultView.ToTable();
        rpt_detail.DataSource = dt2;
        rpt_detail.DataBind();
        ph_summary.Visible = true;
        ph_ralvobex_controls.Visible = false;
    }
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_ralvobex_controls.Visible = true;
        ph_summary.Visible = false;
    }
 }
