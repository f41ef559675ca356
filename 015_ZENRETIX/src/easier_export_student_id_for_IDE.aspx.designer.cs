public partial class easier_export_student_id_for_IDE
{
	protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
	protected global::System.Web.UI.WebControls.Label lbl_indistrict;
	protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
	protected global::System.Web.UI.UpdatePanel update_panel_search;
	protected global::System.Web.UI.WebControls.Label lbl_title;
	protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;
	protected global::System.Web.UI.WebControls.Button btn_export_student_id_file;
	protected global::System.Web.UI.WebControls.Button btn_check_errors;
	protected global::System.Web.UI.WebControls.Panel pnl_summary;
	protected global::System.Web.UI.WebControls.Label lbl_summary;
	protected global::System.Web.UI.WebControls.Repeater rpt_summary;
	protected progress ucProgress;
}
