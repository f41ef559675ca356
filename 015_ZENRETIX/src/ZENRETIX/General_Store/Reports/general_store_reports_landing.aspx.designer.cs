namespace ZENRETIX.General_Store.Reports
{
    public partial class general_store_reports_landing
    {
        protected global::System.Web.UI.UpdatePanel up_panel;
        protected global::System.Web.UI.WebControls.Panel pnl_licensed;
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.WebControls.Label lbl_Inventory;
        protected global::System.Web.UI.WebControls.Label lbl_Inventory_detail;
        protected global::System.Web.UI.WebControls.LinkButton lb_Inventory_link;
        protected global::System.Web.UI.WebControls.Label lbl_Sales;
        protected global::System.Web.UI.WebControls.Label lbl_Sales_detail;
        protected global::System.Web.UI.WebControls.LinkButton lb_Sales_link;
        protected global::System.Web.UI.WebControls.Label lbl_Order_history;
        protected global::System.Web.UI.WebControls.Label lbl_Order_history_detail;
        protected global::System.Web.UI.WebControls.LinkButton lb_Order_history_link;
        protected global::System.Web.UI.WebControls.Label lbl_Customer_list;
        protected global::System.Web.UI.WebControls.Label lbl_Customer_list_detail;
        protected global::System.Web.UI.WebControls.LinkButton lb_Customer_list_link;
        protected global::System.Web.UI.WebControls.Label lbl_Class_rosters;
        protected global::System.Web.UI.WebControls.Label lbl_Class_rosters_detail;
        protected global::System.Web.UI.WebControls.LinkButton lb_Class_rosters_link;
        protected global::System.Web.UI.WebControls.Label lbl_Fundraiser_progress;
        protected global::System.Web.UI.WebControls.Label lbl_Fundraiser_progress_details;
        protected global::System.Web.UI.WebControls.LinkButton lb_Fundraiser_progress_link;
        protected global::System.Web.UI.WebControls.Label lbl_Fundraiser_product_sales;
        protected global::System.Web.UI.WebControls.Label lbl_Fundraiser_product_sales_details;
        protected global::System.Web.UI.WebControls.LinkButton lb_Fundraiser_product_sales_link;
    }
}
