public partial class pricing_groups
{
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;

    protected global::System.Web.UI.UpdatePanel update_panel_top;

    protected global::System.Web.UI.WebControls.HiddenField hdn_transaction_count;

    protected global::System.Web.UI.WebControls.Label lbl_warning_message;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::progress ucProgress;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.WebControls.Label lbl_GradeRange;

    protected global::System.Web.UI.WebControls.GridView gv_main;
}
