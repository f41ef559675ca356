public partial class View_progress_reports
{
    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_access;

    protected global::System.Web.UI.UpdatePanel update_panel_classes;

    protected global::System.Web.UI.WebControls.Button btn_print_classes;

    protected global::System.Web.UI.WebControls.Panel pnl_classes;

    protected global::System.Web.UI.WebControls.Repeater rpt_schedule;

    protected global::System.Web.UI.UpdatePanel update_panel_progress;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Panel pnl_progress;

    protected global::System.Web.UI.WebControls.Repeater rpt_progress;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;

    protected global::System.Web.UI.WebControls.Label lbl_no_access;
}
