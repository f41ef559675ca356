public partial class lunch_extend_benefits_to_siblings
{
	protected progress Progress1;
	protected global::System.Web.UI.UpdatePanel update_panel_search;
	protected global::System.Web.UI.WebControls.Label lbl_contact_type;
	protected global::System.Web.UI.WebControls.DropDownList ddl_contact_type;
	protected global::System.Web.UI.WebControls.Button btn_search;
	protected global::System.Web.UI.WebControls.Button btn_print;
	protected global::System.Web.UI.WebControls.Button btn_export;
	protected progress ucProgress;
	protected global::System.Web.UI.WebControls.Panel pnl_data;
	protected global::System.Web.UI.WebControls.PlaceHolder plh_data;
	protected global::System.Web.UI.WebControls.Label lbl_report_title;
	protected global::System.Web.UI.WebControls.Repeater rpt_contacts;
	protected global::Telerik.Web.UI.RadWindow DLB_changeStatus;
	protected global::System.Web.UI.UpdatePanel up_changeStatus;
	protected global::System.Web.UI.WebControls.Panel pnl_changeStatus;
	protected global::System.Web.UI.WebControls.Label lbl_Name;
	protected global::System.Web.UI.WebControls.Label lbl_NameData;
	protected global::System.Web.UI.WebControls.Label lbl_trans_date_new;
	protected global::System.Web.UI.WebControls.TextBox txt_effective_date;
	protected global::System.Web.UI.WebControls.ImageButton img_btn_trans_new;
	protected global::AjaxControlToolkit.CalendarExtender cal_extender_trans_new;
	protected global::System.Web.UI.WebControls.HiddenField hdn_stuRefNum_Status;
	protected global::System.Web.UI.WebControls.Button btn_ChangeStatus;
	protected global::System.Web.UI.WebControls.Button btn_Close;
}
