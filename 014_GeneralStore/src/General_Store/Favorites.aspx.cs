/*
 * Code-behind for a favorites page whose server side only declares the breadcrumb labels, a
 * back-arrow image and a page-title label. Page_Load is empty, so no server code sets any of these
 * controls when the page loads.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Security;
using Telerik.Web.UI;

namespace General_Store
{
    public class Favorites : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lbl_breadcrumb_my_account;
        protected System.Web.UI.WebControls.Label lbl_breadcrumb_seperator_1;
        protected System.Web.UI.WebControls.Label lbl_breadcrumb_order_history;
        protected System.Web.UI.WebControls.Image img_back_arrow;
        protected System.Web.UI.WebControls.Label lbl_page_title;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
