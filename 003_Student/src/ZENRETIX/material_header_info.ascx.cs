/*
 * On first load, shows the building's licensed school name and today's date in the header.
 * GetCurrentYearVars fills buildingClass and buildingIndex through ref; buildingClass, together
 * with index 0, selects the specs whose lic_Name is shown.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using MySql.Data;
using MySql.Data.MySqlClient;

namespace ZENRETIX
{
    public partial class material_header_info : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string buildingClass = "";
                short buildingIndex = 0;

                // call common method
                GalmeNia.Common_thread_safe.GetCurrentYearVars(ref buildingClass, ref buildingIndex, conn);

                // get current year licensing information
                Lic_Specs_thread_safe.SchoolSpecsData schoolSpecs = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, buildingClass, conn);

                // display licensing information
                lbl_school_name.Text = schoolSpecs.lic_Name.ToString();
                // Two-digit month and day and a four-digit year, then the full weekday name in the
                // server's current culture.
                lbl_day.Text = DateTime.Now.ToString("MM/dd/yyyy") + " - "+ DateTime.Now.ToString("dddd");
            }
        }
    }
}
