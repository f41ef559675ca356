public partial class midterm_grades
{
	protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded_NOT;
	protected global::System.Web.UI.WebControls.Label lbl_run_office_to_teacher;
	protected global::progress ucProgress;
	protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded;
	protected global::System.Web.UI.UpdatePanel update_panel_main;
	protected global::System.Web.UI.WebControls.HiddenField hdn_course_number;
	protected global::System.Web.UI.WebControls.HiddenField hdn_course_section_id;
	protected global::System.Web.UI.WebControls.HiddenField hdn_grade_term_code;
	protected global::System.Web.UI.WebControls.Panel pnl_course_info;
	protected global::System.Web.UI.WebControls.Label lbl_course_number;
	protected global::System.Web.UI.WebControls.DropDownList ddl_courses;
	protected global::System.Web.UI.WebControls.HiddenField hdn_course_Orig;
	protected global::System.Web.UI.WebControls.Button btn_print;
	protected global::System.Web.UI.WebControls.Button btn_save;
	protected global::System.Web.UI.WebControls.Panel pnl_main;
	protected global::System.Web.UI.WebControls.GridView gv_main;
	protected global::System.Web.UI.UpdatePanel update_panel_links;
	protected global::System.Web.UI.WebControls.PlaceHolder ph_teacher_to_office;
	protected global::System.Web.UI.WebControls.LinkButton lb_teacher_to_office;
}
