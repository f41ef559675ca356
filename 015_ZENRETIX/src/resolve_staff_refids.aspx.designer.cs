public partial class resolve_staff_refids
{
    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::progress Progress1;

    protected global::System.Web.UI.WebControls.HiddenField hdn_current_row;

    protected global::System.Web.UI.WebControls.HiddenField hdn_selected_old_teacher;

    protected global::System.Web.UI.WebControls.Button btn_analyze;

    protected global::System.Web.UI.WebControls.Button btn_import;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.WebControls.GridView gv_analyze;

    protected global::System.Web.UI.WebControls.GridView gv_import;

    protected global::System.Web.UI.UpdatePanel update_panel_links;

    protected global::System.Web.UI.WebControls.LinkButton lb_turn_off_sif_events;

    protected global::System.Web.UI.WebControls.LinkButton lb_delete_year_events;

    protected global::System.Web.UI.WebControls.LinkButton lb_copy_sifrefids_from_ly;

    protected global::System.Web.UI.WebControls.LinkButton lb_change_choose_to_new;

    protected global::System.Web.UI.WebControls.LinkButton lb_sif_refids;
}
