public partial class marss_basic_standards_summary_report
{
    protected global::progress ucProgress;
    protected global::System.Web.UI.UpdatePanel update_panel_student_list;
    protected global::System.Web.UI.WebControls.Label lbl_grade_from;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected global::System.Web.UI.WebControls.Label lbl_grade_to;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_to;
    protected global::System.Web.UI.WebControls.Label lbl_error;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Button btn_search;
    protected global::System.Web.UI.WebControls.Panel pnl_student;
    protected global::System.Web.UI.UpdatePanel update_panel_student;
    protected global::System.Web.UI.WebControls.Label lbl_info;
    protected global::System.Web.UI.WebControls.Label lbl_filter;
    protected global::System.Web.UI.WebControls.Repeater rpt_year;
}
