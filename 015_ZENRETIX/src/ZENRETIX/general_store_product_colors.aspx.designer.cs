namespace ZENRETIX
{
    public partial class general_store_product_colors
    {
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl page_arrow;

        protected global::System.Web.UI.WebControls.Label lbl_page_title;

        protected global::System.Web.UI.WebControls.Label lbl_note;

        protected global::Telerik.Web.UI.RadGrid rg_colors;

        protected progress ucProgress;
    }
}
