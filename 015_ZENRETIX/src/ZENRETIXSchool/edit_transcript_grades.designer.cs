namespace ZENRETIXSchool {
	public partial class edit_transcript_grades {
		protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
		protected global::System.Web.UI.WebControls.Label lbl_indistrict;
		protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
		protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
		protected global::System.Web.UI.WebControls.Label lbl_years;
		protected global::System.Web.UI.WebControls.DropDownList ddl_years;
		protected global::System.Web.UI.WebControls.Panel pnl_main;
		protected global::System.Web.UI.UpdatePanel update_panel_removal;
		protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency;
		protected global::System.Web.UI.WebControls.GridView gv_transcript_grades;
		protected progress ucProgress;
	}
}
