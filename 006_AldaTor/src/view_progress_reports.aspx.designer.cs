public partial class view_progress_reports
{
    protected progress ucProgress;

    protected System.Web.UI.UpdatePanel update_panel_top;

    protected System.Web.UI.WebControls.PlaceHolder ph_all_students;

    protected System.Web.UI.WebControls.CheckBox cb_all_students;

    protected System.Web.UI.WebControls.CheckBox cb_active_students_only;

    protected Telerik.Web.UI.RadComboBox wc_students;

    protected System.Web.UI.WebControls.Button btn_print_classes;

    protected System.Web.UI.WebControls.Panel pnl_classes;

    protected System.Web.UI.UpdatePanel update_panel_classes;

    protected System.Web.UI.WebControls.Repeater rpt_schedule;

    protected System.Web.UI.WebControls.Panel pnl_progress;

    protected System.Web.UI.UpdatePanel update_panel_progress;

    protected System.Web.UI.WebControls.Repeater rpt_progress;

    protected System.Web.UI.UpdatePanel update_panel_button;

    protected System.Web.UI.WebControls.Button btn_print_progress;
}
