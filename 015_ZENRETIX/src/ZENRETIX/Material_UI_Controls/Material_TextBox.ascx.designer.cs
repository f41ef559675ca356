namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_TextBox
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl textbox_div;
        protected global::System.Web.UI.WebControls.ImageButton imgbtn_icon;
        protected global::System.Web.UI.WebControls.TextBox material_textbox;
        protected global::System.Web.UI.WebControls.Label material_textbox_label;
        protected global::System.Web.UI.WebControls.Label material_textbox_helper;
    }
}
