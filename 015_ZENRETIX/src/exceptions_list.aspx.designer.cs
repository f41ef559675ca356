public partial class exceptions_list
{
    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.Label lbl_print;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_exceptions;

    protected global::System.Web.UI.WebControls.Button btn_OK;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Button btn_export;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.GridView GridView_0;
}
