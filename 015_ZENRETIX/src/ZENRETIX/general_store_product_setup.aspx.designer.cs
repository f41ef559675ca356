namespace ZENRETIX
{
    public partial class general_store_product_setup
    {
        protected global::System.Web.UI.UpdatePanel up_data_setup;

        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl page_arrow;

        protected global::System.Web.UI.WebControls.Label lbl_page_title;

        protected global::System.Web.UI.WebControls.Label lbl_note;

        protected global::System.Web.UI.WebControls.Label lbl_setup_description2;

        protected global::System.Web.UI.WebControls.Panel pnl_apparel;

        protected global::System.Web.UI.WebControls.Repeater rpt_apparel;

        protected global::System.Web.UI.WebControls.Panel pnl_gender;

        protected global::System.Web.UI.WebControls.Repeater rpt_gender;

        protected global::System.Web.UI.WebControls.Panel pnl_size_adult;

        protected global::System.Web.UI.WebControls.Repeater rpt_size_adult;

        protected global::System.Web.UI.WebControls.Panel pnl_size_kids;

        protected global::System.Web.UI.WebControls.Repeater rpt_size_infant;

        protected global::System.Web.UI.WebControls.Repeater rpt_size_toddler;

        protected global::System.Web.UI.WebControls.Repeater rpt_size_youth_numeric;

        protected global::System.Web.UI.WebControls.Repeater rpt_size_youth_letter;

        protected global::System.Web.UI.WebControls.Repeater rpt_size_youth_standard;

        protected progress ucProgress;
    }
}
