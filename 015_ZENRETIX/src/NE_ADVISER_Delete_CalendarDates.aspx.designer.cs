public partial class NE_ADVISER_Delete_CalendarDates
{
    protected global::System.Web.UI.UpdatePanel up_Main;
    protected global::progress Progress1;
    protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
    protected global::System.Web.UI.WebControls.Panel pnl_nebraska_precertification;
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Panel pnl_controls;
    protected global::System.Web.UI.UpdatePanel update_panel_export_info;
    protected global::System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    protected global::System.Web.UI.WebControls.Label lbl_update_calendar_dates_note;
    protected global::System.Web.UI.WebControls.Button btn_adviser_update_calendar_dates;
    protected global::System.Web.UI.WebControls.Label lbl_grade_levels;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_level;
    protected global::System.Web.UI.WebControls.Button btn_adviser_update_calendar_dates_bkg;
    protected global::System.Web.UI.WebControls.HiddenField hdn_check_progress;
    protected global::System.Web.UI.WebControls.Panel pnl_ralvobex_events;
    protected global::System.Web.UI.WebControls.Label lbl_ralvobex_events;
    protected global::System.Web.UI.WebControls.Repeater rpt_ralvobex_events;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl dlg_progress;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.Label lbl_reloadmessage;
    protected global::Telerik.Web.UI.RadProgressBar rpb_progress;
    protected global::Telerik.Web.UI.RadProgressBar rpb_progress2;
    protected global::System.Web.UI.WebControls.Button btn_adviser_update_calendar_dates_post_bkg;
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
