public partial class WI_WISEdata_UpdateTerms
{
    protected global::progress Progress1;
    protected global::System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    protected global::System.Web.UI.WebControls.Panel pnl_wisconsin_precertification;
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Panel pnl_controls;
    protected global::System.Web.UI.UpdatePanel update_panel_export_info;
    protected global::System.Web.UI.WebControls.HiddenField hdn_profile;
    protected global::System.Web.UI.WebControls.HiddenField hdn_ssepa_enabled;
    protected global::System.Web.UI.WebControls.HiddenField hdn_sturefnum;
    protected global::System.Web.UI.WebControls.Label lbl_wisedata_update_student_note;
    protected global::System.Web.UI.WebControls.Label lbl_wisedata_update_terms;
    protected global::System.Web.UI.WebControls.Label lbl_instructions_1;
    protected global::System.Web.UI.WebControls.Label lbl_instructions_2;
    protected global::System.Web.UI.WebControls.Label lbl_instructions_3;
    protected global::System.Web.UI.WebControls.Label lbl_public_profile_only;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.UpdatePanel update_panel_student;
    protected global::System.Web.UI.WebControls.Button btn_summary_print;
    protected global::System.Web.UI.WebControls.Button btn_summary_cancel;
    protected global::System.Web.UI.WebControls.Panel pnl_summary_detail;
    protected global::System.Web.UI.WebControls.Label lbl_summary;
    protected global::System.Web.UI.WebControls.Repeater rpt_summary;
    protected global::System.Web.UI.WebControls.Label lbl_grading_periods;
    protected global::System.Web.UI.WebControls.Repeater rpt_grading_periods;
    protected global::System.Web.UI.WebControls.Label lbl_sessions;
    protected global::System.Web.UI.WebControls.Repeater rpt_sessions;
}
