public partial class Iowa_ImportSpecialEducationFromPriorYear
{
    protected global::System.Web.UI.WebControls.Panel pnl_iowa_precertification;
    protected global::System.Web.UI.WebControls.Label Label4;
    protected global::System.Web.UI.WebControls.Panel pnl_first_day_message;
    protected global::System.Web.UI.WebControls.Label lbl_first_day_missing;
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
    protected global::System.Web.UI.WebControls.ListBox lbox_select_search;
    protected global::System.Web.UI.WebControls.Label lbl_no_date_set;
    protected global::System.Web.UI.WebControls.Button btn_import;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_summary;
    protected global::System.Web.UI.WebControls.Button bn_summary_print;
    protected global::System.Web.UI.WebControls.Button bn_summary_cancel;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.WebControls.Label lbl_summary;
    protected global::System.Web.UI.WebControls.Label lbl_special_ed_students_updated;
    protected global::System.Web.UI.WebControls.Label lbl_records_updated;
    protected global::System.Web.UI.WebControls.Repeater rpt_students_updated;
}
