public partial class student_assessment_summary
{
    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded_NOT;

    protected global::System.Web.UI.WebControls.Label lbl_run_office_to_teacher;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.HiddenField hdn_result_term_desc;

    protected global::System.Web.UI.WebControls.HiddenField hdn_instance_id;

    protected global::System.Web.UI.WebControls.Label lbl_course;

    protected global::System.Web.UI.WebControls.DropDownList ddl_course;

    protected global::System.Web.UI.WebControls.Label lbl_subject_area;

    protected global::System.Web.UI.WebControls.DropDownList ddl_subject_area;

    protected global::System.Web.UI.WebControls.Label lbl_standard;

    protected global::System.Web.UI.WebControls.DropDownList ddl_standard;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_benchmark_group;

    protected global::System.Web.UI.WebControls.Label lbl_benchmark_groups;

    protected global::System.Web.UI.WebControls.DropDownList ddl_benchmark_group;

    protected global::System.Web.UI.WebControls.CheckBox cb_include_assignment_detail;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Button btn_search;

    protected global::System.Web.UI.WebControls.CheckBox cb_students_select_all;

    protected global::System.Web.UI.WebControls.ListBox lbox_students;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.WebControls.Repeater rpt_student;
}
