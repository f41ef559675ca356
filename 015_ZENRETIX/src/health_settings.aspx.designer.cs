public partial class health_settings {
   protected global::System.Web.UI.WebControls.Panel pnl_main;

   protected global::System.Web.UI.UpdatePanel udp_main;

   protected global::System.Web.UI.WebControls.Label lbl_view_options;

   protected global::System.Web.UI.WebControls.DropDownList ddl_view_options;

   protected global::System.Web.UI.WebControls.Label lbl_med_log_time;

   protected global::System.Web.UI.WebControls.DropDownList ddl_med_log_time;

   protected global::System.Web.UI.WebControls.Label lbl_visit_log_time;

   protected global::System.Web.UI.WebControls.DropDownList ddl_visit_log_time;

   protected global::System.Web.UI.WebControls.Label Label1;

   protected global::System.Web.UI.WebControls.CheckBox cb_med_log_event_logging;
}
