namespace ZENRETIX.General_Store.Homepage
{
    public partial class general_store_Homepage_promo_banner
    {
        protected global::System.Web.UI.UpdatePanel up_panel;
        protected global::System.Web.UI.WebControls.Panel pnl_licensed;
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.WebControls.Label lbl_featured_title;
        protected global::System.Web.UI.WebControls.Label lbl_featured_title_description;
        protected global::System.Web.UI.WebControls.TextBox txt_featured_title;
        protected global::System.Web.UI.WebControls.Label lbl_nameCharLeft0;
        protected global::System.Web.UI.WebControls.Label lbl_featured_body;
        protected global::System.Web.UI.WebControls.Label lbl_featured_body_description;
        protected global::System.Web.UI.WebControls.TextBox txt_featured_body;
        protected global::System.Web.UI.WebControls.Label lbl_nameCharLeft1;
        protected global::System.Web.UI.WebControls.Label lbl_featured_button_text;
        protected global::System.Web.UI.WebControls.Label lbl_featured_button_title_description;
        protected global::System.Web.UI.WebControls.TextBox txt_featured_button_text;
        protected global::System.Web.UI.WebControls.Label lbl_nameCharLeft2;
        protected global::System.Web.UI.WebControls.Label lbl_featured_shop_now_url_title;
        protected global::System.Web.UI.WebControls.Label lbl_featured_shop_now_url_description;
        protected global::System.Web.UI.WebControls.DropDownList ddl_featured_shop_now_url;
        protected global::System.Web.UI.WebControls.Button btn_save_home_page_phaseone;
    }
}
