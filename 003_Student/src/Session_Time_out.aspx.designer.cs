public partial class Session_Time_out
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::javascript_functions IncJavaScriptFunctions;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_Desktop;

    protected global::System.Web.UI.WebControls.Label lbl_message;

    protected global::System.Web.UI.WebControls.LinkButton lb_back;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_Mobile;

    protected global::System.Web.UI.WebControls.Panel MobileWrapper;

    protected global::System.Web.UI.WebControls.Label lbl_Message_M;

    protected global::System.Web.UI.WebControls.LinkButton lb_back_mobile;
}
