public partial class immunization_exemptions_report
{
    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.Label lbl_select;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;

    protected global::System.Web.UI.WebControls.CheckBox chk_active;

    protected global::System.Web.UI.WebControls.Button btn_search;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.Label lbl_subheader;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_general_output;

    protected global::System.Web.UI.WebControls.Repeater rpt_general_exemptions;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_specific_output;

    protected global::System.Web.UI.WebControls.Repeater rpt_specific_exemptions;
}
