namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_Checkbox
    {
        protected global::System.Web.UI.WebControls.CheckBox cb_material_checkbox;
    }
}
