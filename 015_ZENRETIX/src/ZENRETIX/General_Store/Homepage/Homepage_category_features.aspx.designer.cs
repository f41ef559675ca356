namespace ZENRETIX.General_Store.Homepage
{
    public partial class general_store_Homepage_Product_category_features
    {
        protected global::System.Web.UI.UpdatePanel up_panel;
        protected global::System.Web.UI.WebControls.Panel pnl_licensed;
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.WebControls.Label lbl_ProductFeedTitle;
        protected global::System.Web.UI.WebControls.Label lbl_ProductFeedDescription;
        protected global::System.Web.UI.WebControls.Label lbl_featured_items;
        protected global::System.Web.UI.WebControls.DropDownList ddl_featured_items;
        protected global::System.Web.UI.WebControls.Label lbl_category_features;
        protected global::System.Web.UI.WebControls.Label lbl_category_features_description;
        protected global::System.Web.UI.WebControls.Label lbl_ApparelFeaturesTitle;
        protected global::System.Web.UI.WebControls.Label lbl_ApparelFeaturesDescription;
        protected global::System.Web.UI.WebControls.CheckBox cb_show_apparel;
        protected global::Telerik.Web.UI.RadGrid rg_ApparelHomepageDisplay;
        protected global::System.Web.UI.WebControls.Label lbl_AccessoriesFeaturesTitle;
        protected global::System.Web.UI.WebControls.Label lbl_AccessoriesFeaturesDescription;
        protected global::System.Web.UI.WebControls.CheckBox cb_show_accesories;
        protected global::Telerik.Web.UI.RadGrid rg_AccessoriesHomepageDisplay;
        protected global::System.Web.UI.HtmlControls.HtmlTable table_PhaseTwo;
        protected global::System.Web.UI.WebControls.Label lbl_CommunityEducationFeaturesTitle;
        protected global::System.Web.UI.WebControls.Label lbl_CommunityEducationFeaturesDescription;
        protected global::System.Web.UI.WebControls.CheckBox cb_show_community_ed;
        protected global::Telerik.Web.UI.RadGrid rg_CommunityEducationHomepageDisplay;
        protected global::System.Web.UI.WebControls.Label lbl_EventsFeaturesTitle;
        protected global::System.Web.UI.WebControls.Label lbl_EventsFeaturesDescription;
        protected global::System.Web.UI.WebControls.CheckBox cb_show_events;
        protected global::Telerik.Web.UI.RadGrid rg_EventsDisplay;
        protected global::System.Web.UI.WebControls.Label lbl_FundraisingFeatureTitle;
        protected global::System.Web.UI.WebControls.Label lbl_FundraisingFeaturesDescription;
        protected global::System.Web.UI.WebControls.CheckBox cb_show_fundraisers;
        protected global::Telerik.Web.UI.RadGrid rg_FundraiserDisplay;
    }
}
