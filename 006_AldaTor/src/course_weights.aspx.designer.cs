public partial class course_weights
{
  protected progress ucProgress;
  protected global::System.Web.UI.UpdatePanel update_panel_main;
  protected global::System.Web.UI.WebControls.Button btn_print;
  protected global::System.Web.UI.WebControls.Panel pnl_main;
  protected global::System.Web.UI.WebControls.Label lbl_course_weights;
  protected global::System.Web.UI.WebControls.Repeater rpt_main;
  protected global::System.Web.UI.WebControls.PlaceHolder ph_no_data;
  protected global::System.Web.UI.WebControls.Label lbl_no_data_a;
}
