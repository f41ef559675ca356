namespace ZENRETIX.General_Store.Reports
{
    public partial class general_store_donors
    {
        protected global::System.Web.UI.WebControls.Repeater rpt_Breadcrumbs;
        protected global::System.Web.UI.WebControls.Label lbl_page_title;
        protected global::System.Web.UI.WebControls.Label lbl_note;
        protected global::System.Web.UI.UpdatePanel up_data;
        protected global::System.Web.UI.WebControls.Label lbl_items_filter;
        protected global::System.Web.UI.WebControls.Label lbl_fundraiser;
        protected global::Telerik.Web.UI.RadComboBox rcb_fundraisers;
        protected global::System.Web.UI.WebControls.Label lbl_sort_by;
        protected global::System.Web.UI.WebControls.DropDownList ddl_sort_by;
        protected global::System.Web.UI.WebControls.Label lbl_fundraiser_selections;
        protected global::System.Web.UI.WebControls.Label lbl_fundraiser_selections_description;
        protected global::System.Web.UI.WebControls.ListBox lbox_fundraiser_selections;
        protected global::System.Web.UI.WebControls.Button btn_search;
        protected global::System.Web.UI.WebControls.Label lbl_report_header;
        protected global::System.Web.UI.WebControls.Button btn_print;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl report_wrapper;
        protected global::System.Web.UI.WebControls.Panel pnl_data;
        protected global::System.Web.UI.UpdatePanel update_panel_data;
        protected global::System.Web.UI.WebControls.Repeater rpt_fundraiser;
        protected global::System.Web.UI.WebControls.Panel pnl_no_data;
        protected global::System.Web.UI.WebControls.Label lbl_no_data;
    }
}
