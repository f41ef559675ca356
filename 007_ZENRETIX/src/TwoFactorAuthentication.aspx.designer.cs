public partial class TwoFactorAuthentication
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Panel wrapper;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_accepted;

    protected global::System.Web.UI.WebControls.Label lbl_email_send;

    protected global::System.Web.UI.WebControls.Label lbl_passcode;

    protected global::System.Web.UI.WebControls.TextBox txt_passcode;

    protected global::System.Web.UI.WebControls.Label lbl_username;

    protected global::System.Web.UI.WebControls.TextBox txt_username;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator usernameFieldValidator;

    protected global::System.Web.UI.WebControls.Label lbl_password;

    protected global::System.Web.UI.WebControls.TextBox txt_password;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator passwordFieldValidator1;

    protected global::System.Web.UI.WebControls.CheckBox cb_remember_this_device;

    protected global::System.Web.UI.WebControls.Button btn_submit;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_expired;

    protected global::System.Web.UI.WebControls.Label lbl_expired;

    protected global::System.Web.UI.WebControls.LinkButton lb_return_to_login;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_passcode_does_not_match;

    protected global::System.Web.UI.WebControls.Label lbl_passcode2;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_usernamePass_not_match;

    protected global::System.Web.UI.WebControls.Label lbl_usernamePass_not_match;
}
