public partial class teacher_comments
{
    protected global::System.Web.UI.UpdatePanel update_panel_comments;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Panel pnl_comments;

    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;

    protected global::System.Web.UI.WebControls.GridView gv_comments;
}
