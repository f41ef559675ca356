public partial class report_period_for_Reason {
	protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
	protected global::System.Web.UI.WebControls.Label lbl_indistrict;
	protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
	protected global::System.Web.UI.UpdatePanel update_panel_selection_criteria;
	protected global::System.Web.UI.WebControls.Label lbl_Reasons;
	protected global::System.Web.UI.WebControls.DropDownList ddl_Reasons;
	protected global::System.Web.UI.WebControls.Label lbl_days_from;
	protected global::System.Web.UI.WebControls.Label lbl_days_to;
	protected global::System.Web.UI.WebControls.ListBox lbox_days_from;
	protected global::System.Web.UI.WebControls.ListBox lbox_days_to;
	protected global::System.Web.UI.WebControls.Button btn_search;
	protected global::System.Web.UI.WebControls.Button btn_print;
	protected global::progress ucProgress;
	protected global::System.Web.UI.WebControls.Panel pnl_absent;
	protected global::System.Web.UI.UpdatePanel update_panel_gridview;
	protected global::System.Web.UI.WebControls.Label lbl_day_from_a;
	protected global::System.Web.UI.WebControls.Label lbl_day_to_a;
	protected global::System.Web.UI.WebControls.Label lbl_reason;
	protected global::System.Web.UI.WebControls.GridView gv_absent;
	protected global::System.Web.UI.WebControls.DataList dl_reasons;
}
