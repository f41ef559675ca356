namespace ZENRETIX
{
	public partial class general_store_customer_list
	{
		protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
		protected global::System.Web.UI.WebControls.Label lbl_page_title;
		protected global::System.Web.UI.WebControls.Label lbl_note;
		protected global::System.Web.UI.UpdatePanel up_data;
		protected global::System.Web.UI.WebControls.Label lbl_items_filter;
		protected global::System.Web.UI.WebControls.Label lbl_category;
		protected global::System.Web.UI.WebControls.DropDownList ddl_categories;
		protected global::System.Web.UI.WebControls.Label lbl_items;
		protected global::System.Web.UI.WebControls.DropDownList ddl_items;
		protected global::System.Web.UI.WebControls.Label lbl_date_title;
		protected global::System.Web.UI.WebControls.CheckBox cb_include_date_in_search;
		protected global::System.Web.UI.WebControls.Label lbl_date_from;
		protected global::System.Web.UI.WebControls.TextBox txt_date_from;
		protected global::System.Web.UI.WebControls.ImageButton imb_from;
		protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
		protected global::System.Web.UI.WebControls.Label lbl_date_to;
		protected global::System.Web.UI.WebControls.TextBox txt_date_to;
		protected global::System.Web.UI.WebControls.ImageButton imb_to;
		protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;
		protected global::System.Web.UI.WebControls.Label lbl_item_selections;
		protected global::System.Web.UI.WebControls.Label lbl_item_selections_description;
		protected global::System.Web.UI.WebControls.ListBox lbox_item_selections;
		protected global::System.Web.UI.WebControls.Button btn_search;
		protected global::System.Web.UI.WebControls.Label lbl_report_header;
		protected global::System.Web.UI.WebControls.Button btn_print;
		protected global::System.Web.UI.WebControls.Panel pnl_data;
		protected global::System.Web.UI.WebControls.Label lbl_report_name;
		protected global::System.Web.UI.WebControls.Label lbl_report_filters;
		protected global::Telerik.Web.UI.RadGrid rg_customer_data;
		protected global::System.Web.UI.WebControls.Panel pnl_no_data;
		protected global::System.Web.UI.WebControls.Label lbl_no_data;
	}
}
