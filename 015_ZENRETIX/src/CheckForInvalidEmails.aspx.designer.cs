public partial class CheckForInvalidEmails
{
    protected global::progress ucProgress;
    protected global::System.Web.UI.UpdatePanel update_main;
    protected global::System.Web.UI.WebControls.Label lbl_contacts;
    protected global::System.Web.UI.WebControls.Panel pnl_contacts;
    protected global::System.Web.UI.WebControls.GridView gv_contacts;
    protected global::System.Web.UI.WebControls.Label lbl_students;
    protected global::System.Web.UI.WebControls.Panel pnl_students;
    protected global::System.Web.UI.WebControls.GridView gv_students;
}
