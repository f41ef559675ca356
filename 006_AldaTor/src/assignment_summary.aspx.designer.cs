public partial class assignment_summary
{
    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded_NOT;

    protected global::System.Web.UI.WebControls.Label lbl_run_office_to_teacher;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded;

    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.HiddenField hdn_course_number;

    protected global::System.Web.UI.WebControls.HiddenField hdn_course_section_id;

    protected global::System.Web.UI.WebControls.HiddenField hdn_grade_term_code;

    protected global::System.Web.UI.WebControls.HiddenField hdn_course_name;

    protected global::System.Web.UI.WebControls.HiddenField hdn_course_period;

    protected global::System.Web.UI.WebControls.HiddenField hdn_teacher_number;

    protected global::System.Web.UI.WebControls.HiddenField hdn_GraphIDs;

    protected global::System.Web.UI.WebControls.HiddenField hdn_grade_calculation_type;

    protected global::System.Web.UI.WebControls.HiddenField hdn_IsGradeScaleBased;

    protected global::System.Web.UI.WebControls.HiddenField hdn_grade_scale_max;

    protected global::System.Web.UI.WebControls.Label lbl_default_term;

    protected global::System.Web.UI.WebControls.Label lbl_instructions;

    protected global::System.Web.UI.WebControls.Label lbl_courses;

    protected global::System.Web.UI.WebControls.DropDownList ddl_courses;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_student;

    protected global::System.Web.UI.WebControls.Label lbl_sort;

    protected global::System.Web.UI.WebControls.DropDownList ddl_sort;

    protected global::System.Web.UI.WebControls.CheckBox cb_Graphing;

    protected global::System.Web.UI.WebControls.Button btn_search;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Label lbl_assignments;

    protected global::System.Web.UI.WebControls.ListBox lbox_assignments;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Repeater rpt_categories;
}
