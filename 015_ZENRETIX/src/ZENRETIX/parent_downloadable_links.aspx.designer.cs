namespace ZENRETIX
{
    public partial class parent_downloadable_links
    {
        protected global::System.Web.UI.WebControls.LinkButton lb_add_row;

        protected global::System.Web.UI.WebControls.LinkButton lb_save_add;

        protected global::System.Web.UI.WebControls.LinkButton lb_cancel_add;

        protected global::System.Web.UI.WebControls.Panel pnl_links;

        protected global::System.Web.UI.WebControls.Panel pnl_links_add;

        protected global::System.Web.UI.WebControls.GridView gv_links_add;

        protected global::System.Web.UI.WebControls.GridView gv_links;
    }
}
