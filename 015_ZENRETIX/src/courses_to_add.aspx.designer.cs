public partial class courses_to_add
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;

    protected global::progress ucProgress;

    protected global::System.Web.UI.UpdatePanel update_panel_overall;

    protected global::System.Web.UI.WebControls.Label lbl_instructions;

    protected global::System.Web.UI.WebControls.Panel pnl_main_selection;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_course_selection_order;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;

    protected global::System.Web.UI.WebControls.GridView gv_main;

    protected global::System.Web.UI.WebControls.LinkButton lb_first;

    protected global::System.Web.UI.WebControls.LinkButton lb_previous;

    protected global::System.Web.UI.WebControls.LinkButton lb_next;

    protected global::System.Web.UI.WebControls.LinkButton lb_last;

    protected global::System.Web.UI.WebControls.Label lbl_page_count;

    protected global::System.Web.UI.WebControls.Label lbl_record_count;
}
