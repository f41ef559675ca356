public partial class fee_prices
{
	protected global::System.Web.UI.WebControls.Label lbl_Read_Only;

	protected global::progress ucProgress;

	protected global::System.Web.UI.UpdatePanel update_panel_main;

	protected global::System.Web.UI.WebControls.HiddenField hdn_transaction_count;

	protected global::System.Web.UI.WebControls.Button btn_import;

	protected global::System.Web.UI.WebControls.Button btn_print;

	protected global::Telerik.Web.UI.RadGrid rgv_Fees;
}
