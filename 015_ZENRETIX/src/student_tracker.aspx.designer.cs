public partial class student_tracker
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_settings;
    protected global::System.Web.UI.WebControls.Label lbl_account_code;
    protected global::System.Web.UI.WebControls.TextBox txt_account_code;
    protected global::System.Web.UI.WebControls.Label lbl_account_name;
    protected global::System.Web.UI.WebControls.TextBox txt_account_name;
    protected global::System.Web.UI.WebControls.Label lbl_school_name;
    protected global::System.Web.UI.WebControls.TextBox txt_school_name;
    protected global::System.Web.UI.WebControls.Button btn_export;
    protected global::progress ucProgress;
}
