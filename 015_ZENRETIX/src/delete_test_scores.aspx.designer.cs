public partial class delete_test_scores
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_overall;
    protected global::System.Web.UI.WebControls.Label lbl_description;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label lbl_test_category;
    protected global::System.Web.UI.WebControls.DropDownList ddl_test_category;
    protected global::System.Web.UI.WebControls.Label lbl_test_name;
    protected global::System.Web.UI.WebControls.DropDownList ddl_test_name;
    protected global::System.Web.UI.WebControls.Label lbl_test_date_info_header;
    protected global::System.Web.UI.WebControls.Label lbl_test_date_info;
    protected global::System.Web.UI.WebControls.Label lbl_date;
    protected global::System.Web.UI.WebControls.TextBox txt_date;
    protected global::System.Web.UI.WebControls.ImageButton img_btn1;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::System.Web.UI.WebControls.Button btn_prepare;
    protected global::System.Web.UI.WebControls.Label lbl_results;
    protected global::System.Web.UI.UpdatePanel update_panel_verify;
    protected global::System.Web.UI.WebControls.Panel pnl_verify;
    protected global::System.Web.UI.WebControls.Label lbl_perform_verify;
    protected global::System.Web.UI.WebControls.Label lbl_perform_verify2;
    protected global::System.Web.UI.WebControls.Label lbl_perform_verify3;
    protected global::System.Web.UI.WebControls.Button btn_verify;
    protected global::System.Web.UI.WebControls.Button btn_cancel;
}
