public partial class import_lunch_account_balances
{
    protected global::System.Web.UI.WebControls.PlaceHolder ph_notindistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_indistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_import;

    protected global::AjaxControlToolkit.ModalPopupExtender mpe_import;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnl_import_password;

    protected global::System.Web.UI.WebControls.Label lbl_call;

    protected global::System.Web.UI.WebControls.TextBox txt_import_password;

    protected global::System.Web.UI.WebControls.Button btn_ok_import_password;

    protected global::System.Web.UI.WebControls.Button btn_close_import_password;

    protected global::System.Web.UI.WebControls.Label lbl_last_completed;

    protected global::System.Web.UI.WebControls.Label lbl_date_info;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_has_lunch_transactions;

    protected global::System.Web.UI.WebControls.Label lbl_has_transactions;

    protected global::System.Web.UI.WebControls.Label lbl_date_description;

    protected global::System.Web.UI.WebControls.Label lbl_effective_date;

    protected global::System.Web.UI.WebControls.TextBox txt_effective_date;

    protected global::System.Web.UI.WebControls.ImageButton img_btn1;

    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;

    protected global::System.Web.UI.WebControls.Button btn_import;

    protected global::System.Web.UI.WebControls.Button btn_import_password;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.Repeater rpt_students;

    protected global::System.Web.UI.WebControls.Repeater rpt_contacts;
}
