namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_DropDownList
    {
        protected global::System.Web.UI.WebControls.DropDownList material_DropDownList;
        protected global::System.Web.UI.WebControls.Label material_DropDownList_label;
    }
}
