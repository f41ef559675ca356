public partial class PhoneCenterLogs
{
    protected global::System.Web.UI.UpdatePanel update_pnl_top;
    protected global::System.Web.UI.WebControls.DropDownList ddl_MessageType;
    protected global::System.Web.UI.WebControls.Label lbl_FromDate;
    protected global::System.Web.UI.WebControls.TextBox txt_From;
    protected global::System.Web.UI.WebControls.ImageButton imb_from;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::System.Web.UI.WebControls.Label lbl_ToDate;
    protected global::System.Web.UI.WebControls.TextBox txt_To;
    protected global::System.Web.UI.WebControls.ImageButton imb_To;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected global::System.Web.UI.WebControls.Button btn_refresh;
    protected global::System.Web.UI.WebControls.Button btn_printPhone;
    protected global::System.Web.UI.WebControls.Button btn_printSMS;
    protected global::System.Web.UI.WebControls.Button btn_export;
    protected global::System.Web.UI.UpdatePanel update_pnl_main;
    protected global::System.Web.UI.Timer Timer1;
    protected global::Telerik.Web.UI.RadGrid rg_PhoneLogs;
    protected global::Telerik.Web.UI.RadGrid rg_SMSLogs;
    protected global::System.Web.UI.UpdatePanel update_panel_links;
    protected global::System.Web.UI.WebControls.LinkButton lbl_Message_Center;
}
