public partial class NE_ADVISER_Delete_Staff
{
    protected global::progress Progress1;
    protected global::System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    protected global::System.Web.UI.WebControls.Panel pnl_nebraska_precertification;
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Panel pnl_controls;
    protected global::System.Web.UI.UpdatePanel update_panel_export_info;
    protected global::System.Web.UI.WebControls.HiddenField hdn_staffnum;
    protected global::System.Web.UI.WebControls.Label lbl_adviser_update_staff_note;
    protected global::System.Web.UI.WebControls.Label lbl_adviser_update_staff;
    protected global::Telerik.Web.UI.RadComboBox wc_staff;
    protected global::System.Web.UI.WebControls.Label lbl_staff_name_for_teacherNum;
    protected global::System.Web.UI.WebControls.Label lbl_staff_name_for_state_id;
    protected global::System.Web.UI.WebControls.Label lbl_staff_building_for_teacher;
    protected global::System.Web.UI.WebControls.Label lbl_state_id;
    protected global::System.Web.UI.WebControls.TextBox txt_state_id;
    protected global::System.Web.UI.WebControls.Label lbl_staff_num;
    protected global::System.Web.UI.WebControls.TextBox txt_staff_num;
    protected global::System.Web.UI.WebControls.Label lbl_staff_building;
    protected global::System.Web.UI.WebControls.TextBox txt_staff_building;
    protected global::System.Web.UI.WebControls.Button btn_adviser_update_staff;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.UpdatePanel update_panel_staff;
    protected global::System.Web.UI.WebControls.Button btn_summary_print;
    protected global::System.Web.UI.WebControls.Button btn_summary_cancel;
    protected global::System.Web.UI.WebControls.Panel pnl_summary_detail;
    protected global::System.Web.UI.WebControls.Label lbl_summary;
    protected global::System.Web.UI.WebControls.Repeater rpt_summary;
    protected global::System.Web.UI.WebControls.Label lbl_details;
    protected global::System.Web.UI.WebControls.Repeater rpt_details;
}
