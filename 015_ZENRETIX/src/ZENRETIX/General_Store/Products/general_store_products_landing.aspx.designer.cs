namespace ZENRETIX.General_Store.Products
{
    public partial class general_store_products_landing
    {
        protected global::System.Web.UI.UpdatePanel up_panel;
        protected global::System.Web.UI.WebControls.Panel pnl_licensed;
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.WebControls.Label lbl_Apparel;
        protected global::System.Web.UI.WebControls.Label lbl_Apparel_detail;
        protected global::System.Web.UI.WebControls.LinkButton lb_Apparel_link;
        protected global::System.Web.UI.WebControls.Label lbl_Accessories;
        protected global::System.Web.UI.WebControls.Label lbl_Accessories_detail;
        protected global::System.Web.UI.WebControls.LinkButton lb_Accessories_link;
        protected global::System.Web.UI.WebControls.Label lbl_Community_education;
        protected global::System.Web.UI.WebControls.Label lbl_Community_education_details;
        protected global::System.Web.UI.WebControls.LinkButton lb_Community_education_link;
        protected global::System.Web.UI.WebControls.Label lbl_Events;
        protected global::System.Web.UI.WebControls.Label lbl_Events_details;
        protected global::System.Web.UI.WebControls.LinkButton lb_Events_link;
        protected global::System.Web.UI.WebControls.Label lbl_Fundraisers;
        protected global::System.Web.UI.WebControls.Label lbl_Fundraisers_details;
        protected global::System.Web.UI.WebControls.LinkButton lb_Fundraisers_link;
    }
}
