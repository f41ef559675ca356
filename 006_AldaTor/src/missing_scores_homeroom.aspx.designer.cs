public partial class missing_scores_homeroom
{
	protected global::progress ucProgress;

	protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded;

	protected global::System.Web.UI.UpdatePanel update_panel_search;

	protected global::System.Web.UI.WebControls.Label lbl_default_term;

	protected global::System.Web.UI.WebControls.PlaceHolder ph_all_students;

	protected global::System.Web.UI.WebControls.CheckBox cb_all_students;

	protected global::System.Web.UI.WebControls.RadioButtonList rbl_SelectMissing;

	protected global::System.Web.UI.WebControls.Button btn_search;

	protected global::System.Web.UI.WebControls.Button btn_print;

	protected global::System.Web.UI.WebControls.Panel pnl_main;

	protected global::System.Web.UI.UpdatePanel update_panel_main;

	protected global::System.Web.UI.WebControls.Repeater rpt_students;
}
