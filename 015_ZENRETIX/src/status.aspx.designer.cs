public partial class status
{
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_building;
    protected global::System.Web.UI.WebControls.Label lbl_building;
    protected global::System.Web.UI.WebControls.DropDownList ddl_building;
    protected global::System.Web.UI.WebControls.Label lbl_date_from;
    protected global::System.Web.UI.WebControls.TextBox txt_date_from;
    protected global::System.Web.UI.WebControls.ImageButton img_btn1;
    protected global::System.Web.UI.WebControls.Label lbl_date_to;
    protected global::System.Web.UI.WebControls.TextBox txt_date_to;
    protected global::System.Web.UI.WebControls.ImageButton img_btn2;
    protected global::System.Web.UI.WebControls.Button btn_search;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.HiddenField hdn_attendance_string_free;
    protected global::System.Web.UI.WebControls.HiddenField hdn_attendance_string_reduced;
    protected global::System.Web.UI.WebControls.HiddenField hdn_attendance_string_pay;
    protected global::System.Web.UI.WebControls.HiddenField hdn_attendance_string_adult;
    protected global::System.Web.UI.WebControls.HiddenField hdn_student_discrepancy_string;
    protected global::System.Web.UI.WebControls.Repeater rpt_lunch_status_free;
    protected global::System.Web.UI.WebControls.Repeater rpt_lunch_status_reduced;
    protected global::System.Web.UI.WebControls.Repeater rpt_lunch_status_pay;
    protected global::System.Web.UI.WebControls.Repeater rpt_lunch_status_adult;
    protected global::System.Web.UI.WebControls.Repeater rpt_lunch_status_discrepancy;
}
