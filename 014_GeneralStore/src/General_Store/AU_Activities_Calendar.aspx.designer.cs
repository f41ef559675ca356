namespace General_Store
{
    public partial class Activities_Calendar
    {
        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_my_account;
        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_seperator_1;
        protected global::System.Web.UI.WebControls.Label lbl_breadcrumb_order_history;
        protected global::System.Web.UI.WebControls.Image img_back_arrow;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
    }
}
