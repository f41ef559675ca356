/*
 * Store landing page: on first load it shows the licensed panel and the breadcrumb when the
 * building spec at index 0 has lic_GeneralStore set, and otherwise shows only the not-licensed
 * panel.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZENRETIX.General_Store
{
    public partial class general_store_landing : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // The licensed panel is shown by default and swapped out only when the licence
                // check fails.
                pnl_licensed.Visible = true;
                pnl_not_licensed.Visible = false;

                // The return skips breadcrumb binding, so an unlicensed page gets no breadcrumb
                // trail.
                if (!Lic_Specs.GetABuildingSpecsByIndex(0).lic_GeneralStore)
                {
                    pnl_licensed.Visible = false;
                    pnl_not_licensed.Visible = true;
                    return;
                }

                SetBreadcrumbs();
            }
        }

        /// <summary>
        /// A single breadcrumb that links back to this same page, since it is the top of the store
        /// section.
        /// </summary>
        protected void SetBreadcrumbs()
        {
            DataTable dt_breadcrumbs = new DataTable();
            dt_breadcrumbs.Columns.Add("Breadcrumb", typeof(string));
            dt_breadcrumbs.Columns.Add("OnClick", typeof(string));

            //**** Row 1 ********
            DataRow row1 = dt_breadcrumbs.NewRow();
            row1["Breadcrumb"] = "General Store";
            row1["OnClick"] = "window.location.href='general_store_landing.aspx';";
            dt_breadcrumbs.Rows.Add(row1);

            rpt_Breadcrumbs.DataSource = dt_breadcrumbs;
            rpt_Breadcrumbs.DataBind();
        }
    }
}
