namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_Switch
    {
        protected global::System.Web.UI.WebControls.CheckBox material_Switch;

        protected global::System.Web.UI.WebControls.Label material_Switch_label;
    }
}
