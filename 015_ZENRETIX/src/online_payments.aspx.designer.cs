public partial class online_payments
{
    protected global::progress ucProgress;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.HiddenField hdn_charge_total;
    protected global::System.Web.UI.WebControls.HiddenField hdn_deposit_total;
    protected global::System.Web.UI.WebControls.HiddenField hdn_paymentmethod;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_access;
    protected global::System.Web.UI.WebControls.Label lbl_payment_type;
    protected global::System.Web.UI.WebControls.DropDownList ddl_payment_type;
    protected global::System.Web.UI.WebControls.Label lbl_payment_method;
    protected global::System.Web.UI.WebControls.DropDownList ddl_payment_method;
    protected global::System.Web.UI.WebControls.Label lbl_date_from;
    protected global::System.Web.UI.WebControls.TextBox txt_date_from;
    protected global::System.Web.UI.WebControls.ImageButton imb_from;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::System.Web.UI.WebControls.Label lbl_status;
    protected global::System.Web.UI.WebControls.DropDownList ddl_status;
    protected global::System.Web.UI.WebControls.Label lbl_date_to;
    protected global::System.Web.UI.WebControls.TextBox txt_date_to;
    protected global::System.Web.UI.WebControls.ImageButton imb_To;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected global::System.Web.UI.WebControls.Button btn_search;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Panel pnl_parent;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::Telerik.Web.UI.RadGrid rgv_payments;
    protected global::System.Web.UI.WebControls.Repeater rpt_payments;
    protected global::System.Web.UI.UpdatePanel up_QuickLinks;
    protected global::System.Web.UI.WebControls.LinkButton lb_syncwithpp;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_hardsync;
    protected global::System.Web.UI.WebControls.LinkButton lb_hardsyncWithpp;
}
