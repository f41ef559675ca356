public partial class health_history_flagged {

  protected global::System.Web.UI.UpdatePanel update_panel_search;

  protected global::System.Web.UI.WebControls.Label lbl_select;

  protected global::System.Web.UI.WebControls.ListBox lbox_hcategories;

  protected global::System.Web.UI.WebControls.CheckBox chk_active;

  protected global::System.Web.UI.WebControls.Button btn_search;

  protected global::System.Web.UI.WebControls.Button btn_print;

  protected global::progress ucProgress;

  protected global::System.Web.UI.WebControls.Panel pnl_data;

  protected global::System.Web.UI.UpdatePanel update_panel_data;

  protected global::System.Web.UI.WebControls.Repeater rpt_category;

}
