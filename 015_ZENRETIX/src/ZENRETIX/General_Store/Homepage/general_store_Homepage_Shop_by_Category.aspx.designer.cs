namespace ZENRETIX.General_Store.Homepage
{
    public partial class general_store_Homepage_Shop_by_Category
    {
        protected global::System.Web.UI.UpdatePanel up_panel;
        protected global::System.Web.UI.WebControls.Panel pnl_licensed;
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.WebControls.Label lbl_shop_by_category_title;
        protected global::System.Web.UI.WebControls.Label lbl_shop_by_category_description;
        protected global::Telerik.Web.UI.RadGrid rg_categories;
    }
}
