namespace ZENRETIX.General_Store
{
    public partial class general_store_landing
    {
        protected global::System.Web.UI.UpdatePanel up_panel;
        protected global::System.Web.UI.WebControls.Panel pnl_licensed;
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.WebControls.Label lbl_products;
        protected global::System.Web.UI.WebControls.Label lbl_procucts_detail;
        protected global::System.Web.UI.WebControls.LinkButton lb_products_link;
        protected global::System.Web.UI.WebControls.Label lbl_Orders;
        protected global::System.Web.UI.WebControls.Label lbl_Orders_detial;
        protected global::System.Web.UI.WebControls.LinkButton lb_Orders_link;
        protected global::System.Web.UI.WebControls.Label lbl_Reports;
        protected global::System.Web.UI.WebControls.Label lbl_report_detail;
        protected global::System.Web.UI.WebControls.LinkButton lb_Reports_link;
        protected global::System.Web.UI.WebControls.Label lbl_Branding;
        protected global::System.Web.UI.WebControls.Label lbl_Branding_detail;
        protected global::System.Web.UI.WebControls.LinkButton lb_Branding;
        protected global::System.Web.UI.WebControls.Label lbl_Homepage;
        protected global::System.Web.UI.WebControls.Label lbl_Homepage_details;
        protected global::System.Web.UI.WebControls.LinkButton lb_Homepage;
        protected global::System.Web.UI.WebControls.Label lbl_Contact;
        protected global::System.Web.UI.WebControls.Label lbl_Contact_details;
        protected global::System.Web.UI.WebControls.LinkButton lb_Contact;
        protected global::System.Web.UI.WebControls.Label lbl_Store_settings;
        protected global::System.Web.UI.WebControls.Label lbl_Store_settings_details;
        protected global::System.Web.UI.WebControls.LinkButton lb_Store_settings;
        protected global::System.Web.UI.WebControls.Panel pnl_not_licensed;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_page_title_helper;
        protected global::System.Web.UI.WebControls.Label lbl_main_desc;
        protected global::System.Web.UI.WebControls.Label lbl_ready_to_start_text;
    }
}
