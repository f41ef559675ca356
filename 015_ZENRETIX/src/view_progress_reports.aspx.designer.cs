public partial class view_progress_reports
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::progress ucProgress;
    protected global::System.Web.UI.UpdatePanel update_panel_top;
    protected global::Telerik.Web.UI.RadComboBox wc_students;
    protected global::System.Web.UI.WebControls.Button btn_print_classes;
    protected global::System.Web.UI.WebControls.Panel pnl_classes;
    protected global::System.Web.UI.UpdatePanel update_panel_classes;
    protected global::System.Web.UI.WebControls.Repeater rpt_schedule;
    protected global::System.Web.UI.WebControls.Panel pnl_progress;
    protected global::System.Web.UI.UpdatePanel update_panel_progress;
    protected global::System.Web.UI.WebControls.Repeater rpt_progress;
    protected global::System.Web.UI.UpdatePanel update_panel_button;
    protected global::System.Web.UI.WebControls.Button btn_print_progress;
}
