public partial class MigrantProgramHistory_UpdateFromRalvoBexAPI
{
    protected global::System.Web.UI.WebControls.Panel pnl_wisconsin_precertification;
    protected global::System.Web.UI.WebControls.Label Label5;
    protected global::System.Web.UI.WebControls.Panel pnl_controls;
    protected global::System.Web.UI.UpdatePanel update_panel_import;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_import;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Label lbl_summary_no_records_changed;
    protected global::System.Web.UI.WebControls.Label lbl_initial_message;
    protected global::System.Web.UI.WebControls.Label lbl_date_description;
    protected global::System.Web.UI.WebControls.Button btn_update;
    protected global::System.Web.UI.WebControls.Label lbl_special_ed_update_disabled;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.UpdatePanel update_panel_student;
    protected global::System.Web.UI.WebControls.Button btn_summary_print;
    protected global::System.Web.UI.WebControls.Button btn_summary_cancel;
    protected global::System.Web.UI.WebControls.Panel pnl_summary_detail;
    protected global::System.Web.UI.WebControls.Label lbl_summary;
    protected global::System.Web.UI.WebControls.Repeater rpt_summary;
    protected global::System.Web.UI.WebControls.Label lbl_details;
    protected global::System.Web.UI.WebControls.Repeater rpt_details;
}
