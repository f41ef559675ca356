/*
 * On the first request only, shows a header with the name from the current fiscal year's licence
 * specs and today's date with its weekday.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZENRETIX
{
    public class material_header_info : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Panel pnl_header_info;
        protected System.Web.UI.WebControls.Label lbl_school_name;
        protected System.Web.UI.WebControls.Label lbl_day;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // One MySQL connection serves both lookups. The first gets the current fiscal year
                // and licence version, and the second gets the specs at index 0 for that year,
                // whose lic_Name fills lbl_school_name.
                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                //  ////  Common Params  - -  // //// 
                string current_Fiscal_Year = "";
                short current_Lic_Version = 0;
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_Fiscal_Year, out current_Lic_Version, conn);
                Lic_Specs_thread_safe.SchoolSpecsData schoolSpecs = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, current_Fiscal_Year, conn);
                lbl_school_name.Text = schoolSpecs.lic_Name.ToString();
                // Month/day/year followed by the weekday name, both taken from the server clock;
                // the weekday name follows the current culture.
                lbl_day.Text = DateTime.Now.ToString("MM/dd/yyyy") + " - " + DateTime.Now.ToString("dddd");
            }
        }
    }
}
