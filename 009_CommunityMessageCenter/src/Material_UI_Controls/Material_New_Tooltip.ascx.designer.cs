namespace Material_UI_Controls
{
    public partial class Material_New_Tooltip
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl toolTip_div;
        protected global::System.Web.UI.HtmlControls.HtmlImage new_img;
        protected global::Telerik.Web.UI.RadToolTip rtt_tooltip;
        protected global::System.Web.UI.UpdatePanel update_pnl_notifications;
        protected global::System.Web.UI.WebControls.Label lbl_tooltip_Text;
    }
}
