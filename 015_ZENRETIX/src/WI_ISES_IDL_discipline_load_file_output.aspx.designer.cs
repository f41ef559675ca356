public partial class WI_ISES_IDL_discipline_load_file_output
{
    protected global::System.Web.UI.WebControls.ListBox lbox_days;

    protected global::System.Web.UI.WebControls.Panel pnl_errors;

    protected global::System.Web.UI.UpdatePanel update_panel_errors;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_gv_stu_errors;

    protected global::System.Web.UI.WebControls.Label lbl_val_check;

    protected global::System.Web.UI.WebControls.Label lbl_race;

    protected global::System.Web.UI.WebControls.GridView gv_stu_errors;

    protected global::System.Web.UI.WebControls.Label lbl_number_no_eth;

    protected global::System.Web.UI.WebControls.Label lbl_number_no_eth_val;

    protected global::System.Web.UI.WebControls.Label Label4;

    protected global::System.Web.UI.WebControls.Button btn_print;
}
