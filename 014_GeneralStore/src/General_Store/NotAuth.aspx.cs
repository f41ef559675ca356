using MySql.Data.MySqlClient;
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

// Code File for the 'Not Authorized' page. It navigates to this page automatically, so here we just load the logo

namespace General_Store
{
    public partial class NotAuth : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The logo is loaded on the first request only.
            if (!Page.IsPostBack)
            {
                LoadLogo();
            }
        }

        protected void LoadLogo()
        {
            var myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // A zero build year is passed as is to pick the admin-info table.
            short Yearbuilt = 0; string CurrentYear; short CurrentMonth;
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out CurrentYear, out CurrentMonth, myConnection);

            var SqlTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", CurrentYear, Yearbuilt);
            string SqlTablename_Settings = "generalstore_settings";

            // get logo 
            var sql_logo_2 = "SELECT Logo AS Logo FROM " + SqlTablename_Settings + " UNION SELECT BuildingLogo AS Logo FROM " + SqlTablename + ";";

            string str_img_path = "ZENRETIX_Styles\\material_ui\\chips\\general_store_chip.svg";
            string cssImageClass = "login-image-noborder";
            string cssIconClass = "login-icon-noborder";

            try
            {

                // Any query or conversion failure leaves the default chip image and no-border
                // classes in place.
                var logo_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_logo_2);

                // The UNION drops duplicate logos, and only the first row is used, so the settings
                // logo generally wins over the building logo when both exist.
                if (logo_data.Rows.Count > 0 && !Convert.IsDBNull(logo_data.Rows[0]["Logo"]))
                {
                    // Converting the link to file in Logo
                    str_img_path = EvroVex.Material_UI_Helpers.Base64StringImageString(Convert.ToBase64String((byte[])logo_data.Rows[0]["Logo"]));
                    // The bordered classes are set only together with a real logo, so the default
                    // badge keeps its no-border styling.
                    cssImageClass = "login-image";
                    cssIconClass = "login-icon";
                }
            }
            catch (Exception)
            {
                // do nothing if we have a problem and just move on
            }


            // set it in the html after using it!
            img_chip.ImageUrl = str_img_path;
            div_login_logo.Attributes["class"] = cssImageClass;
            img_chip.CssClass = cssIconClass;
        }
    }
}
