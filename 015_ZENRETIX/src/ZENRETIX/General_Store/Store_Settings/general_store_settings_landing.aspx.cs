/*
 * Store settings landing page; on first load it binds a two-level breadcrumb trail: General Store,
 * then Store settings.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZENRETIX.General_Store.Store_Settings
{
    public partial class general_store_settings_landing : System.Web.UI.Page
    {
       
        protected void Page_Load(object sender, EventArgs e)
        {
            // Breadcrumbs are bound only on first load; the repeater keeps its items across
            // postbacks through view state.
            if (!this.Page.IsPostBack)
            {
                SetBreadcrumbs();
            }
        }
        /// <summary>
        /// Each row holds the breadcrumb text and the client script that navigates when it is
        /// clicked; the first link goes up one folder to the store landing page.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dt_breadcrumbs = new DataTable();
            dt_breadcrumbs.Columns.Add("Breadcrumb", typeof(string));
            dt_breadcrumbs.Columns.Add("OnClick", typeof(string));

            //**** Row 1 ********
            DataRow row1 = dt_breadcrumbs.NewRow();
            row1["Breadcrumb"] = "General Store";
            row1["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dt_breadcrumbs.Rows.Add(row1);

            //**** Row 2 ********
            DataRow row2 = dt_breadcrumbs.NewRow();
            row2["Breadcrumb"] = "Store settings";
            row2["OnClick"] = "window.location.href='general_store_settings_landing.aspx';";
            dt_breadcrumbs.Rows.Add(row2);

            rpt_Breadcrumbs.DataSource = dt_breadcrumbs;
            rpt_Breadcrumbs.DataBind();
        }
    }
}
