public partial class report_prerequisites_catalog
{
    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.Button btn_search;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Button btn_export;

    protected progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.Repeater rpt_courses;
}
