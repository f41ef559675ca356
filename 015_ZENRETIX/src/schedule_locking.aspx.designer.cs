public partial class schedule_locking
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_overall;
    protected global::System.Web.UI.WebControls.Label lbl_move;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_locking_options;
    protected global::System.Web.UI.WebControls.Label lbl_passcode;
    protected global::System.Web.UI.WebControls.TextBox txt_passcode;
    protected global::System.Web.UI.WebControls.Label lbl_results;
    protected global::System.Web.UI.WebControls.Button btn_next;
    protected global::System.Web.UI.UpdatePanel update_panel_verify;
    protected global::System.Web.UI.WebControls.Label lbl_perform_verify;
}
