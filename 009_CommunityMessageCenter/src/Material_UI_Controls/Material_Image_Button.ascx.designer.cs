namespace Material_UI_Controls
{
    public partial class Material_Image_Button
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_image_button_container;
        protected global::System.Web.UI.WebControls.ImageButton img_button;
        protected global::System.Web.UI.WebControls.Button btn_button;
    }
}
