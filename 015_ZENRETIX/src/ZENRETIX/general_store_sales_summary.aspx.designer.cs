namespace ZENRETIX
{
    public partial class general_store_sales_summary
    {
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.UpdatePanel up_data;
        protected global::System.Web.UI.WebControls.Label lbl_items_filter;
        protected global::System.Web.UI.WebControls.Label lbl_category;
        protected global::System.Web.UI.WebControls.DropDownList ddl_categories;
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
        protected global::System.Web.UI.WebControls.Button btn_search;
        protected global::System.Web.UI.WebControls.Label lbl_report_header;
        protected global::System.Web.UI.WebControls.Button btn_print;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl report_wrapper;
        protected global::System.Web.UI.WebControls.Label lbl_report_filters;
        protected global::System.Web.UI.WebControls.Panel pnl_data;
        protected global::System.Web.UI.WebControls.Label lbl_summary_category;
        protected global::System.Web.UI.WebControls.Label lbl_summary_units;
        protected global::System.Web.UI.WebControls.Label lbl_summary_sales;
        protected global::System.Web.UI.WebControls.Repeater rpt_summary;
        protected global::System.Web.UI.WebControls.Label lbl_summary_total;
        protected global::System.Web.UI.WebControls.Label lbl_summary_units_data;
        protected global::System.Web.UI.WebControls.Label lbl_summary_total_data;
        protected global::System.Web.UI.WebControls.Label lbl_details_header;
        protected global::System.Web.UI.WebControls.Repeater rpt_sales_summary;
        protected global::System.Web.UI.WebControls.Panel pnl_no_data;
        protected global::System.Web.UI.WebControls.Label lbl_no_data;
    }
}
