public partial class report_teacher_utilization
{
    protected global::System.Web.UI.UpdatePanel update_panel_overall;

    protected global::System.Web.UI.WebControls.DropDownList ddl_term_type;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_sem_selected;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_tri_selected;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_qtr_selected;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_hex_selected;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Button btn_report;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Button btn_export;

    protected global::System.Web.UI.WebControls.Panel pnl_report;

    protected global::System.Web.UI.UpdatePanel update_panel_report;

    protected global::System.Web.UI.WebControls.Label lbl_subheader;

    protected global::System.Web.UI.WebControls.Repeater rpt_schedule;
}
