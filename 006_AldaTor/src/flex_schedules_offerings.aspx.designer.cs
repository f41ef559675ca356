public partial class flex_schedules_offerings {
	protected global::System.Web.UI.WebControls.Panel pnl_flex_times_loaded_NOT;
	protected global::System.Web.UI.WebControls.Label lbl_no_access_to_page;
	protected progress ucProgress;
	protected global::System.Web.UI.WebControls.Panel pnl_flex_times_loaded;
	protected global::System.Web.UI.UpdatePanel update_panel_main;
	protected global::System.Web.UI.WebControls.Label lbl_flex_schedules;
	protected global::System.Web.UI.WebControls.ListBox lbox_flex_schedules;
	protected global::System.Web.UI.WebControls.Button btn_print;
	protected global::System.Web.UI.WebControls.Panel pnl_data;
	protected global::System.Web.UI.WebControls.Label lbl_flex_time;
	protected global::System.Web.UI.WebControls.Label lbl_flex_time_data;
	protected global::System.Web.UI.WebControls.Repeater rpt_offerings;
	protected global::System.Web.UI.UpdatePanel up_QuickLinks;
}
