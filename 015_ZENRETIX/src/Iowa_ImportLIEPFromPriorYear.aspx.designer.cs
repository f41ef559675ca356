public partial class Iowa_ImportLIEPFromPriorYear
{
    protected global::System.Web.UI.WebControls.Panel pnl_iowa_precertification;
    protected global::System.Web.UI.WebControls.Label Label4;
    protected global::System.Web.UI.WebControls.Panel pnl_normal;
    protected global::System.Web.UI.UpdatePanel update_panel_import;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_import;
    protected global::System.Web.UI.WebControls.Label lbl_last_completed;
    protected global::System.Web.UI.WebControls.Label lbl_instructions_one;
    protected global::System.Web.UI.WebControls.Label lbl_instructions_two;
    protected global::System.Web.UI.WebControls.Label lbl_note_one;
    protected global::System.Web.UI.WebControls.Label lbl_note_two;
    protected global::System.Web.UI.WebControls.Label lbl_summary_no_records_changed;
    protected global::System.Web.UI.WebControls.Label lbl_initial_message;
    protected global::System.Web.UI.WebControls.Label lbl_date_description;
    protected global::System.Web.UI.WebControls.Button btn_import;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_summary;
    protected global::System.Web.UI.WebControls.Button bn_summary_print;
    protected global::System.Web.UI.WebControls.Button bn_summary_cancel;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.WebControls.Label lbl_summary;
    protected global::System.Web.UI.WebControls.Label lbl_liep_students_updated;
    protected global::System.Web.UI.WebControls.Label lbl_records_updated;
    protected global::System.Web.UI.WebControls.Repeater rpt_students_updated;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_preview;
    protected global::System.Web.UI.WebControls.Panel pnl_preview;
    protected global::System.Web.UI.WebControls.Label lbl_name_header;
    protected global::System.Web.UI.WebControls.Label lbl_previous_header;
    protected global::System.Web.UI.WebControls.Label lbl_current_header;
    protected global::System.Web.UI.WebControls.Repeater rpt_previewMain;
    protected global::System.Web.UI.WebControls.Button btn_continue;
    protected global::System.Web.UI.WebControls.Button btn_cancel;
}
