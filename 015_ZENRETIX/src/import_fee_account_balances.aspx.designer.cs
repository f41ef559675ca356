public partial class import_fee_account_balances
{
    protected global::System.Web.UI.WebControls.PlaceHolder ph_notindistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_indistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_import;

    protected global::System.Web.UI.WebControls.Label lbl_last_completed;

    protected global::System.Web.UI.WebControls.Label lbl_has_transactions;

    protected global::System.Web.UI.WebControls.Label lbl_date_info;

    protected global::System.Web.UI.WebControls.Label lbl_effective_date;

    protected global::System.Web.UI.WebControls.TextBox txt_effective_date;

    protected global::System.Web.UI.WebControls.ImageButton img_btn1;

    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;

    protected global::System.Web.UI.WebControls.Button btn_import;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.Repeater rpt_students;

    protected global::System.Web.UI.WebControls.Repeater rpt_contacts;
}
