/*
 * Serves the general store orders landing page, whose server-side work is filling the breadcrumb
 * repeater with two entries, General Store and Orders, each paired with a JavaScript navigation
 * statement. The repeater is bound only on the first request, and postbacks skip the binding.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;

namespace ZENRETIX.General_Store.Manage_orders
{
    public class general_store_orders_landing : System.Web.UI.Page
    {
        protected UpdatePanel up_panel;
        protected Panel pnl_licensed;
        protected Repeater rpt_Breadcrumbs;
        protected Label lbl_page_title;
        protected Label lbl_note;
        protected Label lbl_Manage_orders;
        protected Label lbl_Manage_orders_detail;
        protected LinkButton lb_Manage_orders_link;
        protected Label lbl_Manage_refunds;
        protected Label lbl_Manage_refunds_detail;
        protected LinkButton lb_Manage_refunds_link;

        // Standard page load event
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                SetBreadcrumbs();
            }
        }

        // This method is to set breadcrumb urls
        protected void SetBreadcrumbs()
        {
            // Each row pairs the text shown in the breadcrumb with the client-side statement that
            // runs when it is clicked.
            DataTable dt_bc = new DataTable();
            dt_bc.Columns.Add("Breadcrumb", typeof(System.String));
            dt_bc.Columns.Add("OnClick", typeof(System.String));

            DataRow newRow;

            // General Store
            newRow = dt_bc.NewRow();
            newRow["Breadcrumb"] = "General Store";
            // OnClick holds a JavaScript statement rather than a URL. The ../ path climbs from the
            // Manage_orders folder to the store folder, while the Orders entry points back at this
            // page.
            newRow["OnClick"] = "window.location.href='../general_store_landing.aspx';";
            dt_bc.Rows.Add(newRow);

            // Orders
            newRow = dt_bc.NewRow();
            newRow["Breadcrumb"] = "Orders";
            newRow["OnClick"] = "window.location.href='general_store_orders_landing.aspx';";
            dt_bc.Rows.Add(newRow);

            rpt_Breadcrumbs.DataSource = dt_bc;
            rpt_Breadcrumbs.DataBind();
        }

    }
}
