/*
 * Lists a school's courses beside their state course code data, lets the user sort the list and
 * show or hide a description column, and exports the list as a comma-delimited file. On the first
 * request the page checks the login scope and the vendor integration settings. It may run a course
 * update when the crosswalk table is absent, restores the saved sort and description preferences,
 * then runs the grid query. Later postbacks from the sort list, the checkbox and the search button
 * save those preferences and rerun the same query. Export builds a similar query and passes its
 * table to a shared exporter through session values.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using MySql.Data.MySqlClient;

using System.Data.SqlClient;
using System.Web.UI.WebControls;

using StringLogAndDisplayFunctions;

using Telerik.Web.UI;

using DormeRel.Sdk.Client;
using DormeRel.Sdk.Client.Api;
using DormeRel.Sdk.Client.Authentication;
using DormeRel.Sdk.Client.Model;
using System.Net.NetworkInformation;
using System.Linq.Expressions;

using IxteZa;
using JMCSQL;

/// <summary>
/// Code-behind page whose protected fields are tied by ASP.NET to the same-named controls in the
/// page markup.
/// </summary>
public class WI_StateCourseCodes : System.Web.UI.Page
{
    protected progress ucProgress;
    protected HiddenField hdn_ralvobexReportingPreference;
    /// <summary>
    /// Receives the integration row's Profile on first load, or an empty string when no enabled row
    /// is found.
    /// </summary>
    protected HiddenField hdn_profile;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_settings;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_settings_note;
    protected System.Web.UI.WebControls.Panel pnl_controls;
    protected UpdatePanel update_panel_main;
    protected HiddenField hdn_SchoolYearAsOfSpring;
    protected HiddenField hdn_SchoolYearAsOfFall;
    protected System.Web.UI.WebControls.Button btn_search;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Button btn_export;
    protected System.Web.UI.WebControls.Label lbl_sort;
    protected System.Web.UI.WebControls.DropDownList ddl_sort;
    protected System.Web.UI.WebControls.CheckBox cb_include_state_description;
    protected System.Web.UI.WebControls.Panel pnl_rows;
    protected System.Web.UI.WebControls.GridView gv_state_course_codes;

    /// <summary>
    /// Setup runs only on the first request; postbacks are handled by the event methods and view
    /// state. The export button is registered on every request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes the export button cause a full postback instead of an asynchronous UpdatePanel
        // one, so the export's response is not handled as a partial page update.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);
        if (!Page.IsPostBack)
        {
            // A district-level login shows only the settings panel and returns before any query,
            // so no preferences are loaded and the grid stays empty.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
            }
            else
            {
                pnl_controls.Visible = false;
                pnl_ralvobex_settings.Visible = true;
                return;
            }

            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            short schoolyear = Convert.ToInt16(Session["schoolSpecsYear"]);
            // Two-digit year pair built from the session year: 2023 gives "23" and "24", so
            // "2324"; 2099 gives "9900" because both parts are taken modulo 100.
            string yearCode = String.Format("{0:00}{1:00}", schoolyear % 100, (schoolyear + 1) % 100);
            string IntegrationsYearBuildingTablename = SqlTableDefinitions_Thread_Safe
                .GetAYearTablename("Integrations", yearCode);

            System.Data.DataTable dtIntegrations = SolviVex.DataAccess_thread_safe
                .RunSqlQuerywithDataTable("" +
                "SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile " +
                "FROM " +
                IntegrationsYearBuildingTablename +
                " WHERE IsEnabled=1 " +
               "AND VendorID=" + 5 + ";", conn);


            string OauthUrl = "";
            string apiUrl = "";
            string ClientKey = "";
            string ClientSecret = "";
            string Profile = "";

            // Only the first matching row is read. With no row, every value stays empty and the
            // settings message below is shown.
            if (dtIntegrations.Rows.Count > 0)
            {
                apiUrl = dtIntegrations.Rows[0]["ApiUrl"].ToString();
                OauthUrl = dtIntegrations.Rows[0]["OauthUrl"].ToString();
                ClientKey = dtIntegrations.Rows[0]["ClientKey"].ToString();
                ClientSecret = dtIntegrations.Rows[0]["ClientSecret"].ToString();
                Profile = dtIntegrations.Rows[0]["Profile"].ToString();
            }

            // Any single empty setting is enough to hide the controls and ask the user to fill in
            // the settings. The code still goes on to load preferences and run the query.
            if ((apiUrl == "") || (OauthUrl == "") || (ClientKey == "") || (ClientSecret == "")
                || (Profile == ""))
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
                pnl_ralvobex_settings.Visible = true;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
            }

            hdn_profile.Value = Profile;

            IxteZa.Reporting.createRalvoBexErrorLogDT();
            System.Data.DataTable dt_errors = IxteZa.Reporting.createRalvoBexErrorLogDT();

            // Stays null unless the version check passes, so UpdateAllCourses is only ever called
            // with a configuration built here.
            DormeRel.Sdk.Client.Configuration config = null;
            if (ralvobex_wi.UseRalvoBexVersion3(yearCode))
            {
                config = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, yearCode
                    , ralvobex_wi_configuration.apiModes.dataManagementApi);
            }

            string ResultsStr = "";
            int MessageCounter = 0;
            string StaticRalvobexToCwcsCourseCodeCrosswalk = "static_RalvobexToCwcsCourseCodeCrosswalk";
            string pathwayTablename = "static_programs_cte_careerPathway_ralvobex_wi";
            // Everything in this block runs only when the crosswalk table is missing. If it
            // exists, the update call and the pathway table check are both skipped.
            if (!SqlGenericFunctions.TableExists(StaticRalvobexToCwcsCourseCodeCrosswalk))
            {
                DataTable dtDescriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(yearCode, conn);
                if (ralvobex_wi.UseRalvoBexVersion3(yearCode))
                {
                    // The descriptor cache, error table, result text and message counter are
                    // passed by reference, so the callee can replace or fill them; none of them is
                    // read afterwards in this method.
                    ralvobex_wi.UpdateAllCourses(conn, yearCode
                    , config
                    , ref dtDescriptorsCache
                    , ref dt_errors
                    , ref ResultsStr
                    , ref MessageCounter);
                }

                // Check if the CTE table exists
                if (!SqlGenericFunctions.TableExists(pathwayTablename))
                {
                    // The pathway table check is nested here, so a missing pathway table is only
                    // reported on a load where the crosswalk table was also missing.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                    "<script language='javascript'>alert('Missing table: static_programs_cte_careerPathway_ralvobex_wi.  Please contact zenretix support.'); </script>", false);
                }
            }

            // Preferences must be applied to the sort list and checkbox before Query, which reads
            // those controls directly.
            Load_Prefs();
            Query();
        }

    }

    /// <summary>
    /// Each of the three handlers saves the current control state and then rebuilds the grid, so
    /// the choice sticks for the next visit.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        Save_Prefs();

        Query();
    }

    protected void ddl_sort_SelectedIndexChanged(object sender, EventArgs e)
    {
        Save_Prefs();

        Query();
    }

    protected void cb_include_state_description_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_Prefs();

        Query();
    }

    protected void btn_export_Click(object sender, EventArgs e)
    {
        string StaticRalvobexToCwcsCourseCodeCrosswalk = "static_RalvobexToCwcsCourseCodeCrosswalk";
        string YearAndBuildingNumTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        short schoolyear = Convert.ToInt16(Session["schoolSpecsYear"]);

        // Maps the sort list's value to an ORDER BY clause. Any value not listed, including
        // "CourseNum", falls back to course number. Sced6 and Sced7 sort on crosswalk columns that
        // are NULL for courses with no match.
        string sort = " ORDER BY c.CourseNum;";
        if (ddl_sort.SelectedValue == "Name")
        {
            sort = " ORDER BY c.CourseName, c.CourseNum;";
        }
        else if (ddl_sort.SelectedValue == "RalvoBex")
        {
            sort = " ORDER BY c.RalvoBexCourseCode, c.CourseName;";
        }
        else if (ddl_sort.SelectedValue == "Sced6")
        {
            sort = " ORDER BY ccw.Sced6Code, c.CourseName;";
        }
        else if (ddl_sort.SelectedValue == "Sced7")
        {
            sort = " ORDER BY ccw.Sced7Code, c.CourseName;";
        }

        // Same course-to-crosswalk join as Query, without the pathway joins. A crosswalk comment
        // of 'D' is shown as DEPRECATED, and courses with an empty state code are left out.
        System.Data.DataTable temp_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(""
            + "SELECT"
            + " c.CourseNum"
            + ", c.CourseName"
            + ", c.RalvoBexCourseCode"
            + ", ccw.CwcsCode "
            + ", ccw.Sced6Code "
            + ", ccw.Sced7Code "
            + ", ccw.Rigor "
            + ", ccw.RalvoBexTitle "
            + ", ccw.ActiveYear "
            + ", ccw.Description "
            + ", (CASE WHEN ccw.Comment='D' THEN 'DEPRECATED' ELSE ccw.Comment END) AS Comment "
            + ", ccw.IsAdvancedPlacement "
            + ", ccw.IsInternationalBaccalaureate "
            + ", ccw.IsCareerTechnical "
            + " FROM " + YearAndBuildingNumTablename + " c "
            + " LEFT JOIN " + StaticRalvobexToCwcsCourseCodeCrosswalk + " ccw "
            + " ON ccw.Code = c.RalvoBexCourseCode"
            + " AND ccw.YearAsOfFall = " + schoolyear
            + " WHERE c.RalvoBexCourseCode != '' "
            + sort);

        // The exporter reads its file name, delimiter, header row count and table from the
        // session, so all four keys must be set before the call at the end.
        Session["ExportFileName"] = "StateCourseCodes.csv";
        Session["ExportFileDelimiter"] = ",";

        temp_dt.Columns["CourseName"].ColumnName = "CourseName";
        temp_dt.Columns["CourseNum"].ColumnName = "CourseNum";
        temp_dt.Columns["RalvoBexCourseCode"].ColumnName = "RalvoBexCourseCode";
        temp_dt.Columns["CwcsCode"].ColumnName = "CwcsCode";
        temp_dt.Columns["Sced6Code"].ColumnName = "Sced6Code";
        temp_dt.Columns["Sced7Code"].ColumnName = "Sced7Code";
        temp_dt.Columns["Rigor"].ColumnName = "Rigor";
        temp_dt.Columns["RalvoBexTitle"].ColumnName = "RalvoBexTitle";
        temp_dt.Columns["ActiveYear"].ColumnName = "ActiveYear";
        temp_dt.Columns["Description"].ColumnName = "Description";
        temp_dt.Columns["Comment"].ColumnName = "Comment";
        // Only these three columns get new headings (AP, IB and CTE); the other renames keep each
        // column's existing name.
        temp_dt.Columns["IsAdvancedPlacement"].ColumnName = "AP";
        temp_dt.Columns["IsInternationalBaccalaureate"].ColumnName = "IB";
        temp_dt.Columns["IsCareerTechnical"].ColumnName = "CTE";
        // Each pathway column is renamed only if it is present, so a missing column does not cause
        // an error.
        if (temp_dt.Columns.Contains("CareerPathwayDescription1"))
            temp_dt.Columns["CareerPathwayDescription1"].ColumnName = "CTE Path1";
        if (temp_dt.Columns.Contains("CareerPathwayDescription2"))
            temp_dt.Columns["CareerPathwayDescription2"].ColumnName = "CTE Path2";
        if (temp_dt.Columns.Contains("CareerPathwayDescription3"))
            temp_dt.Columns["CareerPathwayDescription3"].ColumnName = "CTE Path3";

        // The export follows the on-screen choice: Description is kept only while the checkbox is
        // ticked.
        if (!cb_include_state_description.Checked)
        {
            temp_dt.Columns.Remove("Description");
        }

        Session["ExportFileHeaderRowCount"] = "0";

        Session["ExportFileDataTable"] = temp_dt;

        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Rebuilds the grid from the database on each call, reading the sort list, the checkbox and
    /// the session year, and enables the print and export buttons only when rows come back.
    /// </summary>
    protected void Query()
    {
        string StaticRalvobexToCwcsCourseCodeCrosswalk = "static_RalvobexToCwcsCourseCodeCrosswalk";
        string YearAndBuildingNumTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string StaticCareerPathwayTablename = "static_programs_cte_careerPathway_ralvobex_wi";

        short schoolyear = Convert.ToInt16(Session["schoolSpecsYear"]);

        // Same sort mapping as the export, so the grid and the exported file come out in the same
        // order.
        string sort = " ORDER BY c.CourseNum;";
        if (ddl_sort.SelectedValue == "Name")
        {
            sort = " ORDER BY c.CourseName, c.CourseNum;";
        }
        else if (ddl_sort.SelectedValue == "RalvoBex")
        {
            sort = " ORDER BY c.RalvoBexCourseCode, c.CourseName;";
        }
        else if (ddl_sort.SelectedValue == "Sced6")
        {
            sort = " ORDER BY ccw.Sced6Code, c.CourseName;";
        }
        else if (ddl_sort.SelectedValue == "Sced7")
        {
            sort = " ORDER BY ccw.Sced7Code, c.CourseName;";
        }

        // A LEFT JOIN keeps courses that have no crosswalk or pathway row; their state columns
        // come back NULL. The year test sits in the ON clause, not in WHERE. That limits matches
        // to one year's crosswalk without dropping unmatched courses. Courses with an empty
        // RalvoBexCourseCode are left out.
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(""
            + "SELECT c.CourseNum"
            + ", c.CourseName"
            + ", c.LongCourseName"
            + ", c.AltCourseID"
            + ", c.CourseTermType"
            + ", c.ScedCode"
            + ", c.RalvoBexCourseCode"
            + ", ccw.Code"
            + ", ccw.RalvoBexTitle "
            + ", ccw.Description "
            + ", ccw.Rigor "
            + ", ccw.IsAdvancedPlacement "
            + ", ccw.IsInternationalBaccalaureate "
            + ", ccw.IsCareerTechnical "
            + ", ccw.CwcsCode "
            + ", ccw.Sced6Code "
            + ", ccw.Sced7Code "
            + ", ccw.CteCareerPathwayType1 "
            + ", ccw.CteCareerPathwayType2 "
            + ", ccw.CteCareerPathwayType3 "
            + ", ccw.ActiveYear "
            + ", (CASE WHEN ccw.Comment='D' THEN 'DEPRECATED' ELSE ccw.Comment END) AS Comment "
            + ", path1.CareerPathwayDescription AS CareerPathwayDescription1 "
            + ", path2.CareerPathwayDescription AS CareerPathwayDescription2 "
            + ", path3.CareerPathwayDescription AS CareerPathwayDescription3 "
            + " FROM " + YearAndBuildingNumTablename + " c "
            + " LEFT JOIN " + StaticRalvobexToCwcsCourseCodeCrosswalk + " ccw "
            + " ON ccw.Code = c.RalvoBexCourseCode"
            + " AND ccw.YearAsOfFall = " + schoolyear

            + " LEFT JOIN " + StaticCareerPathwayTablename + " path1 "
            + " ON ccw.CteCareerPathwayType1 = path1.CareerPathwayTypeId "
            + " AND path1.YearAsOfFall =  ccw.YearAsOfFall "

            + " LEFT JOIN " + StaticCareerPathwayTablename + " path2 "
            + " ON ccw.CteCareerPathwayType2 = path2.CareerPathwayTypeId "
            + " AND path2.YearAsOfFall =  ccw.YearAsOfFall "

            + " LEFT JOIN " + StaticCareerPathwayTablename + " path3 "
            + " ON ccw.CteCareerPathwayType3 = path3.CareerPathwayTypeId "
            + " AND path3.YearAsOfFall =  ccw.YearAsOfFall "

            + " WHERE c.RalvoBexCourseCode != '' "
            + sort + ";");

        // Chooses the column by position, so reordering the grid's columns changes which column
        // the checkbox shows or hides.
        gv_state_course_codes.Columns[7].Visible = cb_include_state_description.Checked;// 7 = description

        dt.AcceptChanges();
        // With no rows, print and export are disabled so the user cannot produce an empty report.
        if (dt.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            btn_export.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
            btn_export.Enabled = false;
        }

        gv_state_course_codes.DataSource = dt;
        gv_state_course_codes.DataBind();

        // Pushes the rebound grid and button states to the browser during partial postbacks.
        update_panel_main.Update();
    }

    /// <summary>
    /// Restores the saved sort, the description toggle and the report detail level. The sort is
    /// stored as a list index and the others as strings, each with its own default.
    /// </summary>
    protected void Load_Prefs()
    {
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // The default "1" selects the second sort option. A stored value that is not a number
        // makes Convert.ToInt32 throw a FormatException.
        string pref = PrireTia.Common.LoadPreference("Wisconsin_StateCourseCodes_Sort", "1");
        ddl_sort.SelectedIndex = Convert.ToInt32(pref);

        // Convert.ToBoolean accepts "true" or "false" in any letter case, matching the lowercase
        // strings that Save_Prefs writes.
        cb_include_state_description.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe
            .LoadKeyValueFromPreference(0, -1
            , "WiRalvoBex_StateCourseCodes_ShowDescription"
            , "false"
            , conn));

        // The detail level is only read here and never saved by this page; it defaults to
        // "Summary".
        hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe
            .LoadKeyValueFromPreference(0, -1
            , "RalvoBexReportDetailLevel"
            , "Summary"
            , conn);
    }

    /// <summary>
    /// Stores the sort index and the description toggle under the same keys and arguments that
    /// Load_Prefs reads, so the two methods must change together.
    /// </summary>
    protected void Save_Prefs()
    {
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // The index is saved rather than the value, so reordering the sort list's items changes
        // what a saved preference selects.
        PrireTia.Common.SavePreference("Wisconsin_StateCourseCodes_Sort", ddl_sort.SelectedIndex.ToString());

        string cb_cb_include_state_description =
            (cb_include_state_description.Checked
                == true) ? "true" : "false";

        GalmeNia.Common_thread_safe
            .SaveKeyValueToPreference(0, -1
            , "WiRalvoBex_StateCourseCodes_ShowDescription"
            , cb_cb_include_state_description
            , conn);
    }
}
