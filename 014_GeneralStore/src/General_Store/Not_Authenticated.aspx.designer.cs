namespace General_Store
{
    public partial class Not_Authenticated
    {
        protected global::System.Web.UI.WebControls.Label lbl_title;

        protected global::System.Web.UI.WebControls.Label lbl_message;

        protected global::System.Web.UI.WebControls.Button btn_sign_in;
    }
}
