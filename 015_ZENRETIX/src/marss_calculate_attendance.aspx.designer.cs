public partial class marss_calculate_attendance
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.Label lbl_error;

    protected global::System.Web.UI.WebControls.Label lbl_change_count;

    protected global::System.Web.UI.WebControls.Label lbl_eoy;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_attendance_summer;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_attendance;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Button btn_calculate;

    protected progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_student;

    protected global::System.Web.UI.UpdatePanel update_panel_student;

    protected global::System.Web.UI.WebControls.Label lbl_calc_type;

    protected global::System.Web.UI.WebControls.Label lbl_compare_error;

    protected global::System.Web.UI.WebControls.Repeater rpt_compare_error;

    protected global::System.Web.UI.WebControls.Label lbl_non_member;

    protected global::System.Web.UI.WebControls.Repeater rpt_non_member;

    protected global::System.Web.UI.WebControls.Label lbl_eoy_error;

    protected global::System.Web.UI.WebControls.Repeater rpt_eoy_error;

    protected global::System.Web.UI.WebControls.Label lbl_grade_error;

    protected global::System.Web.UI.WebControls.Repeater rpt_grade_error;

    protected global::System.Web.UI.WebControls.Label lbl_status_updated;

    protected global::System.Web.UI.WebControls.Repeater rpt_status_updated;
}
