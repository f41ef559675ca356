/*
 * Sets up a page for sending term data. On first load it checks certification and reads the
 * enabled vendor row with ID 5 for the year. It hides the controls when any connection setting is
 * blank and stores the profile and reporting level in hidden fields. The terms button handler has
 * no body and is marked obsolete with the error flag, so any code that calls it fails to compile.
 * Two static helpers read a building's end-of-year value from its school data table and find the
 * date for a day number in a table of days.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using iTextSharp.text.pdf;
using static ZENRETIX.DalmeVia;
using TelmeLio;
using SolviVex;
using GalmeNia;
using DormeRel.Sdk.Api;
using DormeRel.Sdk.Model;

public partial class WI_WISEdata_UpdateTerms : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        //--- Script Manager  ---//
        ScriptManager oScriptManager = ScriptManager.GetCurrent(this.Page);

        //--- Button  ---//
        oScriptManager.RegisterPostBackControl(this.btn_summary_cancel);

        // Checked on every request; Response.Redirect ends the response for users without this
        // privilege.
        if (!CurrentUserSettings.GetCurrentUserPriv(7)) { Response.Redirect("~/NotAuth.aspx"); }

        //--- Setup Page  ---//
        if (!this.Page.IsPostBack)
        {
            //---  Precertification  ---//
            short sy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Set only on first load; later postbacks keep this visibility through ViewState.
            pnl_wisconsin_precertification.Visible = !Certification.IsWisconsinCertified(sy);
            pnl_controls.Visible = Certification.IsWisconsinCertified(sy);

            //---  Load RalvoBex Vendor/Settings  ---//
            MySqlConnection myConnection002 = new MySqlConnection(DataAccess.ConnectionString());
            // A start year of 2023 gives "2324".
            string yearXXYY = string.Format("{0:00}{1:00}", (sy % 100), ((sy + 1) % 100));
            string tablename_Integrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            DataTable dt_integration_setting = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + tablename_Integrations + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";", myConnection002);
            string oauthUrl = "";
            string apiUrl = "";
            string clientKey = "";
            string clientSecret = "";
            string profile = "";
            bool is_SpecialEd_Enabled = false;
            if (dt_integration_setting.Rows.Count > 0)
            {
                apiUrl = dt_integration_setting.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dt_integration_setting.Rows[0]["OauthUrl"].ToString();
                clientKey = dt_integration_setting.Rows[0]["ClientKey"].ToString();
                clientSecret = dt_integration_setting.Rows[0]["ClientSecret"].ToString();
                profile = dt_integration_setting.Rows[0]["Profile"].ToString();
                is_SpecialEd_Enabled = Convert.ToBoolean(dt_integration_setting.Rows[0]["IsSpecialEdEnabled"]);
            }

            // Setup continues after the note: the profile, possibly blank, and the reporting level
            // are still stored.
            if ((apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "" || profile == ""))
            {
                lbl_wisedata_update_student_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }
            hdn_profile.Value = profile;

            // A "Choice" profile only adds an explanatory note; the controls stay as set above.
            if (profile == "Choice") { lbl_public_profile_only.Text = "This option is only used by Wisconsin public schools."; }

            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection002);

        }


    }

    /// <summary>
    /// Returns from the summary view to the input controls.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    }


#pragma warning restore 0219, 0414

    [Obsolete("Needs Updating to v6+", true)]
    protected void btn_wisedata_update_terms_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Convenience overload that builds a new connection from the configured connection string and
    /// delegates to the overload below.
    /// </summary>
    public static String GetEndOfYearDayNumberForBuilding(int db_bldgNum, String yearXXYY)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GetEndOfYearDayNumberForBuilding(myConnection, db_bldgNum, yearXXYY);
    }

    public static String GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, String yearXXYY)
    {

        string table_name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        // Reads the building's SysInfo_SchoolData table for the year. The query has no WHERE or
        // ORDER BY, so the value comes from whichever row the database returns first.
        DataTable dt_siteInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber,  s.YearCapture FROM " + table_name + " s;", myConnection);

        String desired_value = "";
        if (dt_siteInfo.Rows.Count > 0)
        {
            desired_value = Convert.ToString(dt_siteInfo.Rows[0]["YearCapture"]);

        }

        // Returns "" when the table has no rows.
        return desired_value;
    }
    
    /// <summary>
    /// Scans dt_days in order, comparing DayNumber as text, and the last matching row wins. With
    /// two rows for "180", the second row's DayDate is returned, and no match gives "". The table
    /// must have DayNumber and DayDate columns.
    /// </summary>
    public static String GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        String desired_value = "";

        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                desired_value = dt_days.Rows[i]["DayDate"].ToString();

            }
        }

        return desired_value;
    }

    //--------------------  ItemDataBind  ------------------------------//
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The "Detail" level shows the resource type and JSON columns on each item; other levels
        // leave them as the markup sets them.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {

            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;

        }
    }
}
