namespace Material_UI_Controls
{
    public partial class Material_RadMultiSelect
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl textbox_div;
        protected global::System.Web.UI.UpdatePanel up_multiselect;
        protected global::Telerik.Web.UI.RadMultiSelect material_RadMultiSelect;
        protected global::System.Web.UI.WebControls.HiddenField hdn_multiSelect_value;
    }
}
