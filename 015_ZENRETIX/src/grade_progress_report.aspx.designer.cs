public partial class grade_progress_report
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.Label lbl_course_grade_types;
    protected global::System.Web.UI.WebControls.ListBox lbox_course_grade_types;
    protected global::System.Web.UI.WebControls.Label lbl_grade_from;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected global::System.Web.UI.WebControls.Label lbl_grade_to;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_to;
    protected global::System.Web.UI.WebControls.Label lbl_order;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_order;
    protected global::System.Web.UI.WebControls.CheckBox cb_page;
    protected global::System.Web.UI.WebControls.Button btn_Search;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Button btn_export;
    protected global::System.Web.UI.WebControls.Label lbl_grade_values;
    protected global::System.Web.UI.WebControls.ListBox lbox_grade_values;
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.Repeater rpt_main;
    protected global::System.Web.UI.WebControls.Panel pnl_detail;
    protected global::System.Web.UI.UpdatePanel update_panel_classes;
    protected global::System.Web.UI.WebControls.Repeater rpt_schedule;
    protected global::System.Web.UI.UpdatePanel update_panel_progress;
    protected global::System.Web.UI.WebControls.Repeater rpt_progress;
    protected global::System.Web.UI.WebControls.Button btn_print_detail;
}
