namespace ZENRETIX
{
    public partial class general_store_community_ed_locations
    {
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;

        protected global::System.Web.UI.WebControls.Label lbl_page_title;

        protected global::System.Web.UI.WebControls.Label lbl_note;

        protected global::System.Web.UI.HtmlControls.HtmlTable table_Locations;

        protected global::Telerik.Web.UI.RadGrid rg_Locations;

        protected progress ucProgress;
    }
}
