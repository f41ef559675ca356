public partial class Medical_Emergency_Plans
{
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.CheckBox chk_include_inactives;
    protected global::System.Web.UI.WebControls.Button btn_search;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.Label lbl_subheader;
    protected global::System.Web.UI.WebControls.Repeater rpt_blank_records;
}
