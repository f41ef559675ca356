public partial class ralvobex_mol
{
    protected global::System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;

    protected global::System.Web.UI.WebControls.Panel pnl_precertification;

    protected global::System.Web.UI.WebControls.Label Label3;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.WebControls.Panel pnl_ralvobex_settings;

    protected global::System.Web.UI.WebControls.Label lbl_ralvobex_settings_note;

    protected global::System.Web.UI.WebControls.Panel pnl_controls;

    protected global::System.Web.UI.UpdatePanel update_panel_programs;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Button btnExport;

    protected global::System.Web.UI.WebControls.Button btn_send_to_ralvobex;

    protected global::System.Web.UI.WebControls.Button btn_get_from_ralvobex;

    protected global::System.Web.UI.WebControls.Panel pnl_programs;

    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;

    protected global::Telerik.Web.UI.RadGrid rg_program_defs;

    protected global::System.Web.UI.WebControls.Panel pnl_summary;

    protected global::System.Web.UI.UpdatePanel update_panel_student;

    protected global::System.Web.UI.WebControls.Button btn_summary_print;

    protected global::System.Web.UI.WebControls.Button btn_summary_cancel;

    protected global::System.Web.UI.WebControls.Panel pnl_summary_detail;

    protected global::System.Web.UI.WebControls.Label lbl_summary;

    protected global::System.Web.UI.WebControls.Repeater rpt_summary;

    protected global::System.Web.UI.WebControls.Label lbl_detail;

    protected global::System.Web.UI.WebControls.Repeater rpt_detail;

    protected global::System.Web.UI.UpdatePanel update_panel_import_enrollment_history;

    protected global::System.Web.UI.WebControls.GridView gv_details;
}
