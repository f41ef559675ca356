public partial class communication_settings
{
    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.UpdatePanel udp_main;

    protected global::System.Web.UI.WebControls.Label lbl_past_year_view_options;

    protected global::System.Web.UI.WebControls.DropDownList ddl_past_year_view_options;

    protected global::System.Web.UI.WebControls.LinkButton lb_communication_students;
}
