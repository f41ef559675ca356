public partial class missing_application_check
{
    protected global::System.Web.UI.UpdatePanel update_panel_top;
    protected global::System.Web.UI.WebControls.Label lbl_effective_date;
    protected global::System.Web.UI.WebControls.TextBox txt_effective_date;
    protected global::System.Web.UI.WebControls.ImageButton img_btn1;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::System.Web.UI.WebControls.Button btn_change;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_lunch_status_change_no_students;
    protected global::System.Web.UI.WebControls.Button btn_mark_done;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_main;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.GridView gv_main;
}
