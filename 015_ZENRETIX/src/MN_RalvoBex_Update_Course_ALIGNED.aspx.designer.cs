public partial class MN_RalvoBex_Update_Course_Aligned
{
    protected global::System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    protected progress Progress1;
    protected global::System.Web.UI.WebControls.Panel pnl_ralsavio_precertification;
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Label lbl_update_course_note;
    protected global::System.Web.UI.WebControls.Panel pnl_controls;
    protected global::System.Web.UI.UpdatePanel update_panel_controls;
    protected global::System.Web.UI.WebControls.HiddenField hdn_profile;
    protected global::System.Web.UI.WebControls.HiddenField hdn_ssepa_enabled;
    protected global::System.Web.UI.WebControls.HiddenField hdn_sturefnum;
    protected global::System.Web.UI.WebControls.Label lbl_update_course;
    protected global::System.Web.UI.WebControls.Label lbl_overview;
    protected global::System.Web.UI.WebControls.Label lbl_building;
    protected global::System.Web.UI.WebControls.DropDownList ddl_building;
    protected global::System.Web.UI.WebControls.Label lbl_find;
    protected global::Telerik.Web.UI.RadComboBox wc_courses;
    protected global::System.Web.UI.WebControls.Label lbl_course;
    protected global::System.Web.UI.WebControls.Label lbl_course_number_display;
    protected global::System.Web.UI.WebControls.Label lbl_course_number;
    protected global::System.Web.UI.WebControls.TextBox txt_update_date;
    protected global::System.Web.UI.WebControls.Label lbl_course_name;
    protected global::System.Web.UI.WebControls.TextBox txt_course_name;
    protected global::System.Web.UI.WebControls.Button btn_update_course;
    protected global::System.Web.UI.WebControls.Label lbl_term_dates_not_set;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.UpdatePanel update_panel_student;
    protected global::System.Web.UI.WebControls.Button btn_summary_print;
    protected global::System.Web.UI.WebControls.Button btn_summary_cancel;
    protected global::System.Web.UI.WebControls.Panel pnl_summary_detail;
    protected global::System.Web.UI.WebControls.Label lbl_summary;
    protected global::System.Web.UI.WebControls.Repeater rpt_summary;
    protected global::System.Web.UI.WebControls.Label lbl_detail;
    protected global::System.Web.UI.WebControls.Repeater rpt_detail;
}
