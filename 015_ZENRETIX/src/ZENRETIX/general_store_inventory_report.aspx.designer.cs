namespace ZENRETIX
{
    public partial class general_store_inventory_report
    {
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.UpdatePanel up_data;
        protected global::System.Web.UI.WebControls.Panel pnl_items_options;
        protected global::System.Web.UI.WebControls.Label lbl_items_filter;
        protected global::System.Web.UI.WebControls.Label lbl_category;
        protected global::System.Web.UI.WebControls.DropDownList ddl_categories;
        protected global::System.Web.UI.WebControls.Button btn_search;
        protected global::System.Web.UI.WebControls.Label lbl_report_header;
        protected global::System.Web.UI.WebControls.Button btn_print;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl report_wrapper;
        protected global::System.Web.UI.WebControls.Label lbl_report_filters;
        protected global::System.Web.UI.WebControls.Panel pnl_data;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_apparel_accessories;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_header_aa;
        protected global::System.Web.UI.WebControls.Label lbl_item_id_header;
        protected global::System.Web.UI.WebControls.Label lbl_item_name_header;
        protected global::System.Web.UI.WebControls.Label lbl_price_header;
        protected global::System.Web.UI.WebControls.Label lbl_sale_price_header;
        protected global::System.Web.UI.WebControls.Label lbl_color_header;
        protected global::System.Web.UI.WebControls.Label lbl_size_header;
        protected global::System.Web.UI.WebControls.Label lbl_stock_remaining_header;
        protected global::System.Web.UI.WebControls.Repeater rpt_inventory_report;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_community_education;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_header_ce;
        protected global::System.Web.UI.WebControls.Label lbl_session_code_header;
        protected global::System.Web.UI.WebControls.Label lbl_class_name_header;
        protected global::System.Web.UI.WebControls.Label lbl_session_days_header;
        protected global::System.Web.UI.WebControls.Label lbl_seats_remaining_header;
        protected global::System.Web.UI.WebControls.Label lbl_total_seats_header;
        protected global::System.Web.UI.WebControls.Repeater rpt_community_education;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_fundraiser;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_header_f;
        protected global::System.Web.UI.WebControls.Label lbl_item_number_header;
        protected global::System.Web.UI.WebControls.Label lbl_fundraiser_name_header;
        protected global::System.Web.UI.WebControls.Label lbl_item_header;
        protected global::System.Web.UI.WebControls.Label lbl_available_quantity_header;
        protected global::System.Web.UI.WebControls.Label lbl_total_quantity_header;
        protected global::System.Web.UI.WebControls.Repeater rpt_fundraiser;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_events;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_header_e;
        protected global::System.Web.UI.WebControls.Label lbl_event_item_number_header;
        protected global::System.Web.UI.WebControls.Label lbl_event_name_header;
        protected global::System.Web.UI.WebControls.Label lbl_event_date_header;
        protected global::System.Web.UI.WebControls.Label lbl_tickets_remaining_header;
        protected global::System.Web.UI.WebControls.Label lbl_total_tickets_header;
        protected global::System.Web.UI.WebControls.Repeater rpt_events;
        protected global::System.Web.UI.WebControls.Panel pnl_no_data;
        protected global::System.Web.UI.WebControls.Label lbl_no_data;
    }
}
