namespace Material_UI_Controls
{
    public partial class Material_Snackbar
    {
        protected global::System.Web.UI.UpdatePanel up_snackbar;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl snackbar;
        protected global::System.Web.UI.WebControls.Label lbl_snackbar_message;
        protected global::System.Web.UI.WebControls.Button btn_snackbar_action_button;
        protected global::System.Web.UI.WebControls.Image img_snackbar_close;
    }
}
