namespace Material_UI_Controls
{
    public partial class Material_RadTextBox
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl textbox_div;
        protected global::Telerik.Web.UI.RadTextBox material_RadTextBox;
    }
}
