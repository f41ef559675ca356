namespace Community_Message_Center
{
    public partial class NotAuth
    {
        protected global::System.Web.UI.UpdatePanel update_panel_login;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_login_logo;
        protected global::System.Web.UI.WebControls.ImageButton img_chip;
        protected global::System.Web.UI.WebControls.Label lbl_signInHeader;
        protected global::System.Web.UI.WebControls.Label lbl_signInMessage;
    }
}
