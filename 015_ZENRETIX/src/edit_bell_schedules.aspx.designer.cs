public partial class edit_bell_schedules
{
    protected global::System.Web.UI.WebControls.Panel pnl_nebraska_precertification;

    protected global::System.Web.UI.WebControls.Label Label3;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.WebControls.Panel pnl_controls;

    protected global::System.Web.UI.UpdatePanel update_panel_bell_schedules;

    protected global::System.Web.UI.WebControls.Panel pnl_bell_schedules;

    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;

    protected global::Telerik.Web.UI.RadGrid rg_schedules;

    protected global::System.Web.UI.UpdatePanel update_panel_import_enrollment_history;

    protected global::System.Web.UI.WebControls.GridView gv_details;
}
