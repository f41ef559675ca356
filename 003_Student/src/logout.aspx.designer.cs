public partial class logout
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_Desktop;
    protected global::System.Web.UI.WebControls.Label lbl_logout_message;
    protected global::System.Web.UI.WebControls.LinkButton lb_login;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_Mobile;
    protected global::System.Web.UI.WebControls.Panel MobileWrapper;
    protected global::System.Web.UI.WebControls.Label lbl_Mobile_Logout;
    protected global::System.Web.UI.WebControls.LinkButton lb_Mobile_login;
}
