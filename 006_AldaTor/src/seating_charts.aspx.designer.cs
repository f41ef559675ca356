public partial class seating_charts
{
    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded_NOT;
    protected global::System.Web.UI.WebControls.Label lbl_run_office_to_teacher;
    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.HiddenField hdn_course_number;
    protected global::System.Web.UI.WebControls.HiddenField hdn_course_section_id;
    protected global::System.Web.UI.WebControls.HiddenField hdn_grade_term_code;
    protected global::System.Web.UI.WebControls.Label lbl_courses;
    protected global::System.Web.UI.WebControls.DropDownList ddl_courses;
    protected global::System.Web.UI.WebControls.Label lbl_dimensions;
    protected global::System.Web.UI.WebControls.DropDownList ddl_dimensions;
    protected global::System.Web.UI.WebControls.Button btn_clear;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Button btn_save;
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.Label lbl_course_name;
    protected global::System.Web.UI.WebControls.GridView gv_main;
}
