public partial class Iowa_Bar_Code_Redirect
{
    protected global::System.Web.UI.WebControls.Panel pnl_normal;
    protected global::System.Web.UI.UpdatePanel update_panel;
    protected global::System.Web.UI.WebControls.Label lbl_grade;
    protected global::System.Web.UI.WebControls.LinkButton lbl_redirect;
}
