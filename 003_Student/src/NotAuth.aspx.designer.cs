public partial class NotAuth
{
    protected global::System.Web.UI.WebControls.Label lbl_Auth_message;

    protected global::System.Web.UI.WebControls.LinkButton lb_back;
}
