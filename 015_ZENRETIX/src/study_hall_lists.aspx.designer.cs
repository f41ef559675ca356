public partial class report_study_hall_lists
{
    protected global::System.Web.UI.UpdatePanel update_panel_overall;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_qtr_selected;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_tri_selected;

    protected global::System.Web.UI.WebControls.Label lbl_grade;

    protected global::System.Web.UI.WebControls.Label Label4;

    protected global::System.Web.UI.WebControls.DropDownList ddl_grades_from;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.WebControls.DropDownList ddl_grades_to;

    protected global::System.Web.UI.WebControls.Label Label2;

    protected global::System.Web.UI.WebControls.Label Label5;

    protected global::System.Web.UI.WebControls.DropDownList ddl_periods_from;

    protected global::System.Web.UI.WebControls.Label Label3;

    protected global::System.Web.UI.WebControls.DropDownList ddl_periods_to;

    protected global::System.Web.UI.WebControls.Button btn_report;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Button btn_export;

    protected progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_report;

    protected global::System.Web.UI.UpdatePanel update_panel_report;

    protected global::System.Web.UI.WebControls.Repeater rpt_pages;
}
