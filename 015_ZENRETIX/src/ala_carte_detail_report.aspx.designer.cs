public partial class ala_carte_detail_report
{
	protected global::System.Web.UI.UpdatePanel update_panel_search;
	protected global::System.Web.UI.WebControls.HiddenField hdn_pricing_group_grade_from;
	protected global::System.Web.UI.WebControls.HiddenField hdn_pricing_group_grade_to;
	protected global::System.Web.UI.WebControls.HiddenField hdn_use_cash_account_and_adults;
	protected global::System.Web.UI.WebControls.PlaceHolder ph_building;
	protected global::System.Web.UI.WebControls.Label lbl_building;
	protected global::System.Web.UI.WebControls.DropDownList ddl_building;
	protected global::System.Web.UI.WebControls.Label lbl_price_groups;
	protected global::System.Web.UI.WebControls.DropDownList ddl_price_groups;
	protected global::System.Web.UI.WebControls.Label lbl_ala_carte_items;
	protected global::System.Web.UI.WebControls.DropDownList ddl_ala_carte_items;
	protected global::System.Web.UI.WebControls.PlaceHolder ph_grades;
	protected global::System.Web.UI.WebControls.Label lbl_grade_from;
	protected global::System.Web.UI.WebControls.DropDownList ddl_grade_from;
	protected global::System.Web.UI.WebControls.Label lbl_grade_to;
	protected global::System.Web.UI.WebControls.DropDownList ddl_grade_to;
	protected global::System.Web.UI.WebControls.Label lbl_date_from;
	protected global::System.Web.UI.WebControls.TextBox txt_date_from;
	protected global::System.Web.UI.WebControls.ImageButton img_btn1;
	protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
	protected global::System.Web.UI.WebControls.Label lbl_date_to;
	protected global::System.Web.UI.WebControls.TextBox txt_date_to;
	protected global::System.Web.UI.WebControls.ImageButton img_btn2;
	protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;
	protected global::System.Web.UI.WebControls.Label lbl_warning;
	protected global::System.Web.UI.WebControls.Button btn_search;
	protected global::System.Web.UI.WebControls.Button btn_print;
	protected global::progress ucProgress;
	protected global::System.Web.UI.WebControls.Panel pnl_data;
	protected global::System.Web.UI.UpdatePanel update_panel_data;
	protected global::System.Web.UI.WebControls.HiddenField hdn_TotalItems;
	protected global::System.Web.UI.WebControls.Repeater rpt_items;
}
