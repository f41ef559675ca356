public partial class import_digital_equity
{
    protected global::System.Web.UI.WebControls.Panel pnl_normal;

    protected global::System.Web.UI.UpdatePanel update_panel_import;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_import;

    protected global::System.Web.UI.WebControls.Label lbl_instructions;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.WebControls.Label Label3;

    protected global::System.Web.UI.WebControls.Label Label2;

    protected global::System.Web.UI.WebControls.Label lbl_prerun_check;

    protected global::System.Web.UI.WebControls.Label lbl_summary_no_records_changed;

    protected global::System.Web.UI.WebControls.Label lbl_initial_message;

    protected global::System.Web.UI.WebControls.Button btn_import;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_summary;

    protected global::System.Web.UI.WebControls.Button bn_summary_print;

    protected global::System.Web.UI.WebControls.Button bn_summary_cancel;

    protected global::System.Web.UI.WebControls.Panel pnl_summary;

    protected global::System.Web.UI.WebControls.Label lbl_summary;

    protected global::System.Web.UI.WebControls.Label lbl_effective_date_in_summary;

    protected global::System.Web.UI.WebControls.Label lbl_digital_equity_records_created;

    protected global::System.Web.UI.WebControls.Label lbl_digital_equity_records_existed;

    protected global::System.Web.UI.WebControls.Label lbl_digital_equity_records_exited;

    protected global::System.Web.UI.WebControls.Label lbl_record_types_specified;

    protected global::System.Web.UI.WebControls.Label lbl_records_created;

    protected global::System.Web.UI.WebControls.Repeater rpt_records_created;

    protected global::System.Web.UI.WebControls.Label lbl_records_existed;

    protected global::System.Web.UI.WebControls.Repeater rpt_records_existed;

    protected global::progress ucProgress;
}
