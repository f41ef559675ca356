public partial class credit_check_overview
{
	protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

	protected global::System.Web.UI.WebControls.Label lbl_indistrict;

	protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

	protected global::System.Web.UI.UpdatePanel update_panel_search;

	protected global::System.Web.UI.WebControls.Label lbl_graduation_year;

	protected global::System.Web.UI.WebControls.DropDownList ddlGradYear;

	protected global::System.Web.UI.WebControls.CheckBox ckbPassedCourses;

	protected global::System.Web.UI.WebControls.Button btnOk;

	protected global::System.Web.UI.WebControls.Button btnPrint;

	protected global::progress ucProgress;

	protected global::System.Web.UI.UpdatePanel update_panel_report;

	protected global::System.Web.UI.WebControls.Panel pnlDetails;

	protected global::System.Web.UI.WebControls.Repeater rptMaster;

	protected global::System.Web.UI.WebControls.Panel pnlOverall;

	protected global::System.Web.UI.WebControls.Label lblOverallCount_deficient;

	protected global::System.Web.UI.WebControls.Label lblOverallCount_potentiallyDeficient;

	protected global::System.Web.UI.WebControls.Repeater rptOverallCred;
}
