public partial class NE_ADVISER_Delete_Discipline_Incident
{
    protected global::System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    protected global::progress Progress1;
    protected global::System.Web.UI.WebControls.Panel pnl_nebraska_precertification;
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Panel pnl_controls;
    protected global::System.Web.UI.UpdatePanel update_panel_export_info;
    protected global::System.Web.UI.WebControls.HiddenField hdn_profile;
    protected global::System.Web.UI.WebControls.HiddenField hdn_ssepa_enabled;
    protected global::System.Web.UI.WebControls.HiddenField hdn_sturefnum;
    protected global::System.Web.UI.WebControls.Label lbl_adviser_update_student_note;
    protected global::System.Web.UI.WebControls.Label lbl_adviser_update_course;
    protected global::System.Web.UI.WebControls.Label lbl_overview;
    protected global::System.Web.UI.WebControls.Label lbl_building;
    protected global::System.Web.UI.WebControls.DropDownList ddl_building;
    protected global::System.Web.UI.WebControls.Label lbl_incident_number;
    protected global::System.Web.UI.WebControls.TextBox txt_incident_number;
    protected global::System.Web.UI.WebControls.TextBox txt_update_date;
    protected global::System.Web.UI.WebControls.Label lbl_incident_date;
    protected global::System.Web.UI.WebControls.TextBox txt_incident_date;
    protected global::System.Web.UI.WebControls.Label lbl_multiple_dates;
    protected global::System.Web.UI.WebControls.Button btn_adviser_delete_incident;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.UpdatePanel update_panel_student;
    protected global::System.Web.UI.WebControls.Button btn_summary_print;
    protected global::System.Web.UI.WebControls.Button btn_summary_cancel;
    protected global::System.Web.UI.WebControls.Panel pnl_summary_detail;
    protected global::System.Web.UI.WebControls.Label lbl_summary;
    protected global::System.Web.UI.WebControls.Repeater rpt_summary;
    protected global::System.Web.UI.WebControls.Label lbl_details;
    protected global::System.Web.UI.WebControls.Repeater rpt_details;
}
