public partial class PhoneRecordings
{
    protected global::System.Web.UI.UpdatePanel update_pnl_top;
    protected global::System.Web.UI.UpdatePanel update_pnl_main;
    protected global::Telerik.Web.UI.RadGrid rg_PhoneRecordings;
    protected global::System.Web.UI.UpdatePanel update_panel_links;
    protected global::System.Web.UI.WebControls.LinkButton lbl_Message_Center;
}
