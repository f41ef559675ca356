public partial class revtrak_export
{
    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Button btn_export;

    protected global::progress ucProgress;
}
