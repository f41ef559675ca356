public partial class NE_ADVISER_Get_All_Staff_State_IDs
{
    protected progress Progress1;
    protected global::System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    protected global::System.Web.UI.UpdatePanel update_panel_export_info;
    protected global::System.Web.UI.WebControls.HiddenField hdn_profile;
    protected global::System.Web.UI.WebControls.Label lbl_ralvobex_settings;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_ralvobex_controls;
    protected global::System.Web.UI.WebControls.Label lbl_wisedata_update_tables;
    protected global::System.Web.UI.WebControls.Button btn_get_all_staff;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_summary;
    protected global::System.Web.UI.WebControls.Button bn_summary_print;
    protected global::System.Web.UI.WebControls.Button bn_summary_cancel;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.WebControls.Label lbl_summary;
    protected global::System.Web.UI.WebControls.Repeater rpt_summary;
    protected global::System.Web.UI.WebControls.Label lbl_students;
    protected global::System.Web.UI.WebControls.Repeater rpt_detail;
    protected global::System.Web.UI.WebControls.LinkButton lb_ralvobex_settings;
    protected global::System.Web.UI.WebControls.LinkButton lb_ralvobex_start_year;
}
