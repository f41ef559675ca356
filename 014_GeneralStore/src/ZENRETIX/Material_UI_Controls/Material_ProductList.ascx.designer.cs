namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_ProductList
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Products;
        protected global::System.Web.UI.UpdatePanel up_Products;
        protected global::System.Web.UI.WebControls.Repeater rpt_Products;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Nothing;
        protected global::System.Web.UI.WebControls.Label lbl_NothingTitle;
        protected global::System.Web.UI.WebControls.Label lbl_NothingMessage;
        protected global::Material_UI_Controls.Material_Snackbar sb_NotEnoughQuantity;
    }
}
