namespace Material_UI_Controls
{
    public partial class Material_Menu
    {
        protected global::System.Web.UI.UpdatePanel up_Material_Menu;
        protected global::System.Web.UI.WebControls.DropDownList ddlDropDown;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Menu;
    }
}
