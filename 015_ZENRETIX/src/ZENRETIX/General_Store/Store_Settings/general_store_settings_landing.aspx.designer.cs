namespace ZENRETIX.General_Store.Store_Settings
{
    public partial class general_store_settings_landing
    {
        protected global::System.Web.UI.UpdatePanel up_panel;
        protected global::System.Web.UI.WebControls.Panel pnl_licensed;
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.WebControls.Label lbl_Announcement_bar;
        protected global::System.Web.UI.WebControls.Label lbl_Announcement_bar_detail;
        protected global::System.Web.UI.WebControls.LinkButton lb_Announcement_bar_link;
    }
}
