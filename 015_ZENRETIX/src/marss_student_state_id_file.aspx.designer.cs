public partial class marss_student_state_id_file
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.WebControls.Label lbl_info_1;

    protected global::System.Web.UI.WebControls.Label lbl_info_2;

    protected global::System.Web.UI.WebControls.Label lbl_info_4;

    protected global::System.Web.UI.WebControls.Label lbl_info_5;

    protected global::System.Web.UI.WebControls.Label lbl_info_3;

    protected global::System.Web.UI.WebControls.Label lbl_grade;

    protected global::System.Web.UI.WebControls.DropDownList ddl_grade;

    protected global::System.Web.UI.WebControls.Button btn_check_errors;

    protected global::System.Web.UI.WebControls.Button btn_capture;

    protected global::System.Web.UI.WebControls.Panel pnl_errors;

    protected global::System.Web.UI.UpdatePanel update_panel_errors;

    protected global::System.Web.UI.WebControls.Label lbl_summary;

    protected global::System.Web.UI.WebControls.Repeater rpt_summary;

    protected global::System.Web.UI.WebControls.Label lbl_birth_date_errors;

    protected global::System.Web.UI.WebControls.Repeater rpt_birth_date_errors;
}
