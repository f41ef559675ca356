namespace General_Store
{
    public partial class Homepage
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_homepage_header_container;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_homepage_header;

        protected global::System.Web.UI.WebControls.Label lbl_HomepageTitle0;

        protected global::System.Web.UI.WebControls.Button btn_ShopNow0;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_spacer;

        protected global::System.Web.UI.WebControls.Label lbl_HomepageTitle1;

        protected global::System.Web.UI.WebControls.Button btn_ShopNow1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Categories;

        protected global::System.Web.UI.WebControls.Label lbl_ShopByCategory;

        protected global::System.Web.UI.WebControls.Repeater rpt_Categories;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Feature;

        protected global::System.Web.UI.WebControls.Label lbl_FeatureTitle;

        protected global::System.Web.UI.WebControls.Label lbl_FeatureText;

        protected global::System.Web.UI.WebControls.Button btn_Feature;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_ProductList;

        protected global::System.Web.UI.WebControls.Label lbl_FeaturedItems;

        protected global::System.Web.UI.WebControls.Button btn_FeaturedItemsViewAll;

        protected global::ZENRETIX.Material_UI_Controls.Material_ProductList productlist;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_ApparelSection;

        protected global::System.Web.UI.WebControls.Label lbl_Apparel;

        protected global::System.Web.UI.WebControls.Button btn_ApparelViewAll;

        protected global::System.Web.UI.WebControls.Repeater rpt_Apparel;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_AccessoriesSection;

        protected global::System.Web.UI.WebControls.Label lbl_Accessories;

        protected global::System.Web.UI.WebControls.Button btn_AccessoriesViewAll;

        protected global::System.Web.UI.WebControls.Repeater rpt_Accessories;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_CommunityEducationSection;

        protected global::System.Web.UI.WebControls.Label lbl_CommunityEducation;

        protected global::System.Web.UI.WebControls.Button btn_CommunityEducationViewAll;

        protected global::System.Web.UI.WebControls.Repeater rpt_CommunityEducation;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_EventSection;

        protected global::System.Web.UI.WebControls.Label lbl_Events;

        protected global::System.Web.UI.WebControls.Button btn_EventsViewAll;

        protected global::System.Web.UI.WebControls.Repeater rpt_Events;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_FundraiserSection;

        protected global::System.Web.UI.WebControls.Label lbl_Fundraisers;

        protected global::System.Web.UI.WebControls.Button btn_FundraisersViewAll;

        protected global::System.Web.UI.WebControls.Repeater rpt_Fundraisers;
    }
}
