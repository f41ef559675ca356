namespace Material_UI_Controls
{
    public partial class Material_Notification_Bell
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl alert_div;
        protected global::System.Web.UI.WebControls.Image attentionimage1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl alertbox_div;
        protected global::System.Web.UI.WebControls.Label material_attention_label;
    }
}
