public partial class external_comm_detail_log
{
    protected progress ucProgress;

    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.DropDownList ddl_message_type;

    protected global::System.Web.UI.WebControls.Label lbl_date_from;

    protected global::System.Web.UI.WebControls.TextBox txt_date_from;

    protected global::System.Web.UI.WebControls.ImageButton imb_date_from;

    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;

    protected global::System.Web.UI.WebControls.Label lbl_date_to;

    protected global::System.Web.UI.WebControls.TextBox txt_date_to;

    protected global::System.Web.UI.WebControls.ImageButton imb_date_to;

    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;

    protected global::System.Web.UI.WebControls.Button btn_refresh;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.HiddenField hdn_total_records;

    protected global::System.Web.UI.WebControls.Panel pnl_parent;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::Telerik.Web.UI.RadGrid rg_detail_logs;

    protected global::System.Web.UI.WebControls.Repeater rpt_records;

    protected global::System.Web.UI.UpdatePanel update_panel_links;

    protected global::System.Web.UI.WebControls.LinkButton lbl_Message_Center;
}
