public partial class conflict_analysis
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.HiddenField hid_state;
    protected global::System.Web.UI.WebControls.Label lbl_timeframe;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_select_timeframe;
    protected global::System.Web.UI.WebControls.Label lbl_max_conflicts;
    protected global::System.Web.UI.WebControls.TextBox txt_max_conflicts;
    protected global::System.Web.UI.WebControls.Label lbl_max_conflicts_end;
    protected global::System.Web.UI.WebControls.Label lbl_student_from;
    protected global::System.Web.UI.WebControls.DropDownList ddl_student_from;
    protected global::System.Web.UI.WebControls.Label lbl_student_to;
    protected global::System.Web.UI.WebControls.DropDownList ddl_student_to;
    protected global::System.Web.UI.WebControls.Label lbl_course_main;
    protected global::System.Web.UI.WebControls.ListBox lbox_course_main;
    protected global::System.Web.UI.WebControls.Label lbl_selected_courses;
    protected global::System.Web.UI.WebControls.ListBox lbox_selected_courses;
    protected global::System.Web.UI.WebControls.HiddenField hdn_selected_courses;
    protected global::System.Web.UI.WebControls.Button btn_select_new;
    protected global::System.Web.UI.WebControls.Button btn_analyze;
    protected global::System.Web.UI.WebControls.Label lbl_conflicts;
    protected global::System.Web.UI.WebControls.ListBox lbox_conflicts;
    protected global::System.Web.UI.WebControls.Label lbl_students;
    protected global::System.Web.UI.WebControls.ListBox lbox_students;
    protected global::System.Web.UI.WebControls.Button btn_show_report;
    protected progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.Label lbl_subheader;
    protected global::System.Web.UI.WebControls.Repeater rpt_conflicts_found;
    protected global::System.Web.UI.UpdatePanel update_panel_buttons;
    protected global::System.Web.UI.WebControls.Button btn_print;
}
