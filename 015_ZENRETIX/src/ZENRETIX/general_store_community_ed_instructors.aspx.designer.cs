namespace ZENRETIX
{
    public partial class general_store_community_ed_instructors
    {
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;

        protected global::System.Web.UI.WebControls.Label lbl_page_title;

        protected global::System.Web.UI.WebControls.Label lbl_note;

        protected global::System.Web.UI.HtmlControls.HtmlTable table_instructors;

        protected global::Telerik.Web.UI.RadGrid rg_Instructors;

        protected progress ucProgress;
    }
}
