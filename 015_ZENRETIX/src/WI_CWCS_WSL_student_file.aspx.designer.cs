public partial class WI_CWCS_WSL_student_file
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.DropDownList ddl_term_types;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Quarters;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Semesters;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Trimesters;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Weeks;

    protected global::System.Web.UI.WebControls.Button btn_print_errors;

    protected global::System.Web.UI.WebControls.Button btn_export;

    protected global::System.Web.UI.WebControls.Panel pnl_summary;

    protected global::System.Web.UI.WebControls.Label lbl_summary;

    protected global::System.Web.UI.WebControls.Repeater rpt_summary;

    protected global::System.Web.UI.WebControls.Label lbl_site_number_errors;

    protected global::System.Web.UI.WebControls.Repeater rpt_site_number_errors;

    protected global::System.Web.UI.WebControls.Label lbl_grade_name_errors;

    protected global::System.Web.UI.WebControls.Repeater rpt_grade_name_errors;
}
