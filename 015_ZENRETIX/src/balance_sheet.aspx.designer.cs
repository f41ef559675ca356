public partial class balance_sheet
{
    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;
    protected global::System.Web.UI.WebControls.Label lbl_no_access;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_access;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.HiddenField hdn_days;
    protected global::System.Web.UI.WebControls.Label lbl_active_students;
    protected global::System.Web.UI.WebControls.DropDownList ddl_active_student;
    protected global::System.Web.UI.WebControls.Label lbl_select;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected global::System.Web.UI.WebControls.Label lbl_days1;
    protected global::System.Web.UI.WebControls.TextBox txt_days;
    protected global::System.Web.UI.WebControls.Label lbl_days2;
    protected global::System.Web.UI.WebControls.Label lbl_balance;
    protected global::System.Web.UI.WebControls.TextBox txt_balance;
    protected global::System.Web.UI.WebControls.Label lbl_balance_reduced;
    protected global::System.Web.UI.WebControls.TextBox txt_balance_reduced;
    protected global::System.Web.UI.WebControls.Label lbl_Grade;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grade;
    protected global::System.Web.UI.WebControls.Button btn_search;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Button btn_Export;
    protected progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_header;
    protected global::System.Web.UI.WebControls.Label lbl_selected_type;
    protected global::System.Web.UI.WebControls.Repeater rpt_contacts;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_total;
    protected global::System.Web.UI.WebControls.Label lbl_total;
    protected global::System.Web.UI.WebControls.Label lbl_total_amount;
}
