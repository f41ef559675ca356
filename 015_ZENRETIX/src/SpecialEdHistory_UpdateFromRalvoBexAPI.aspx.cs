/*
 * Runs a page that imports prior-year special education history from the RalvoBex API for a
 * Wisconsin or Nebraska building. On the first load, Page_Load shows the certification panels and
 * the controls panel, sends users without privilege 7 away, and enables the update button only
 * when the vendor row and the reporting state allow it. A click on update fills a summary table
 * and a detail table, passes them to the WI or NE worker, and binds both tables to repeaters. The
 * cancel handler switches the page back from the summary to the controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using JMCC;

public partial class SpecialEdHistory_UpdateFromRalvoBexAPI : System.Web.UI.Page {
    /// <summary>
    /// Built without zero padding, so 7 March 2024 gives "3/7/2024".
    /// </summary>
    string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    protected void Page_Load(object sender, EventArgs e) {
        // These buttons cause full postbacks instead of partial updates inside an UpdatePanel.
        ScriptManager theSM = System.Web.UI.ScriptManager.GetCurrent(Page);
        theSM.RegisterPostBackControl(btn_update);
        theSM.RegisterPostBackControl(btn_summary_cancel);

        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // A missing session value converts to 0, which gives the suffix "0001".
        Int16 year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Two-digit start and end years, e.g. a session year of 2023 gives "2324", and 1999 gives
        // "9900". This suffix picks the year-specific tables and RalvoBex settings.
        String thisYear = String.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        // Setup runs only on the first request; postbacks keep panel and button state through view
        // state.
        if (!Page.IsPostBack) {
            MySqlConnection current_connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            //Do not update if not certified currently or if NE is certified already

            //Needed if HOST=="ONE" vs HOST SERVICE CENTER. We only can upload if certification has not been run for the current school year, otherwise multiple submissions occur.
            pnl_nebraska_precertification.Visible = !(DalmeVia.Certification.IsNebraskaCertified(year));
            //Wisconsin one way certification.
            pnl_wisconsin_precertification.Visible = !(DalmeVia.Certification.IsWisconsinCertified(year));
            //Show controls only if the user can send data for the state they set.
            pnl_controls.Visible = (((DalmeVia.Certification.IsNebraskaCertified(year) && state == "NE")) || ((DalmeVia.Certification.IsWisconsinCertified(year) && state == "WI")));

            // Response.Redirect ends the request here, so unauthorized users never reach the
            // button setup below.
            if (!CurrentUserSettings.GetCurrentUserPriv(7)) {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            Int32 iState = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;
            //Date of Day one In Attendance ion Day Names
            lbl_date_description.Text = "Please enter a date for Day 1 in Attendance - Day - Day Names before importing Special Education History data from prior year.";
            // The text is assigned but the label stays hidden.
            lbl_date_description.Visible = false;

            // The button starts out disabled, and only the two branches below enable it again.
            btn_update.Enabled = false;
            btn_update.ForeColor = Color.Gray;
            lbl_special_ed_update_disabled.Visible = true;

            //Special Ed is Graded by State so this code is the same for WI and NE
            string LookupTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", thisYear);
            // Only the first enabled RalvoBex vendor row is read.
            DataTable t = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + LookupTable + " WHERE IsEnabled=1 AND VendorID=" + ((int)VendorTypes.VendorIDs.RALVOBEX_API).ToString() + ";", current_connection);

            // When no vendor row is found, Profile stays "" and IsEnabled stays false. An NE
            // building then gets the button enabled, but a WI building does not, because it needs
            // the "Public" profile.
            string Profile = "";
            bool IsEnabled = false;
            if (t.Rows.Count > 0) {
                string ApiUrl = t.Rows[0]["ApiUrl"].ToString();
                string OauthUrl = t.Rows[0]["OauthUrl"].ToString();
                string ClientKey = t.Rows[0]["ClientKey"].ToString();
                string ClientSecret = t.Rows[0]["ClientSecret"].ToString();
                Profile = t.Rows[0]["Profile"].ToString();
                bool Enabled = System.Convert.ToBoolean(t.Rows[0]["IsEnabled"]);
                // IsEnabled holds the IsSpecialEdEnabled column, not the IsEnabled column.
                IsEnabled = System.Convert.ToBoolean(t.Rows[0]["IsSpecialEdEnabled"]);
            }

            // Wisconsin needs an exact, case-sensitive "Public" profile and the special-ed flag
            // off. Nebraska needs only the flag off.
            if ((iState == (int)IxteZa.Constants.States.WI) && (!IsEnabled) && Profile == "Public") {
                btn_update.Enabled = true;
                btn_update.ForeColor = Color.Black;
                lbl_special_ed_update_disabled.Visible = false;

                return;
            }else if ((iState == (int)IxteZa.Constants.States.NE) && (!IsEnabled)) {
                btn_update.Enabled = true;
                btn_update.ForeColor = Color.Black;
                lbl_special_ed_update_disabled.Visible = false;

                return;
            }
        }
    }

    /// <summary>
    /// Gets an OpenAPI configuration for the data management API and hands both tables to the WI
    /// helper, which can add rows to them.
    /// </summary>
    protected void DoTheWork_WI(DataTable dt_summary, DataTable dt_detail) {
        MySqlConnection current_connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        Int16 year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String thisYear = String.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        DormeRel.Sdk.Client.Configuration configuration = null;

        if (ralvobex_wi.UseRalvoBexVersion3(thisYear)) {
            configuration = ralvobex_wi_configuration.GetOpenAPIConfiguration(current_connection, thisYear, ralvobex_wi_configuration.apiModes.dataManagementApi);
        }

        // configuration is null both when RalvoBex version 3 is not used for the year and when
        // getting the token failed. Either way the alert is shown and nothing is updated.
        if (configuration == null) {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        if (ralvobex_wi.UseRalvoBexVersion3(thisYear)) {
            // Rows added to these tables reach the caller. Assigning a new table through ref
            // changes only this method's parameter.
            ralvobex_wi.UpdateAllStudentSpecialEducationHistoryFromRalvoBexDataApi(current_connection, thisYear, configuration, ref dt_detail, ref dt_summary);
        }
    }

    /// <summary>
    /// The version check calls ralvobex_zenretix, while the update calls ralvobex_ne. Only the
    /// detail table is passed, so the NE helper adds nothing to the summary.
    /// </summary>
    protected void DoTheWork_NE(DataTable dt_summary, DataTable dt_detail) {
        MySqlConnection current_connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        Int16 year = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String thisYear = String.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        MelbeLix.Sdk.Client.Configuration configuration = null;

        if (ralvobex_zenretix.UseRalvoBexVersion3(thisYear)) {
            configuration = ralvobex_ne_configuration.GetOpenAPIConfiguration(current_connection, thisYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }
        
        // Same null handling as the WI path: an alert is shown and no update runs.
        if (configuration == null) {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        if (ralvobex_zenretix.UseRalvoBexVersion3(thisYear)) {
            ralvobex_ne.UpdateAllStudentSpecialEducationHistoryFromRalvoBexApi(current_connection, thisYear, configuration, ref dt_detail);
        }
    }

    protected void btn_update_Click(object sender, EventArgs e) {
        Int32 iState = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        // Both tables come from the same factory, so they share one schema.
        DataTable dt_errors = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_error_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // The summary always starts with a heading row and a blank row, so it is never empty even
        // when no update runs.
        DataRow message_heading = dt_errors.NewRow();
        message_heading["ERROR"] = "Update Special Education History via RalvoBex API";
        dt_errors.Rows.Add(message_heading);

        DataRow message = dt_errors.NewRow();
        message["ERROR"] = "";
        dt_errors.Rows.Add(message);

        // Any reporting state other than WI or NE skips the update but still shows the summary.
        if (iState == (int)IxteZa.Constants.States.WI) {
            DoTheWork_WI(dt_errors, dt_error_detail);
        }else if (iState == (int)IxteZa.Constants.States.NE) {
            DoTheWork_NE(dt_errors, dt_error_detail);
        }

        /* REPORTING */
        rpt_summary.DataSource = dt_errors;
        rpt_summary.DataBind();

        // Sorting needs an ERROR_STU column in the factory's schema. ToTable copies the rows into
        // a new table in sorted order.
        DataView dv_sort_details = dt_error_detail.AsDataView();
        dv_sort_details.Sort = "ERROR_STU Asc";
        dt_error_detail = dv_sort_details.ToTable();

        rpt_details.DataSource = dt_error_detail;
        rpt_details.DataBind();

        // The results replace the controls panel until the user cancels.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Shows the controls panel without repeating the certification and state check from Page_Load.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e) {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    }
}
