public partial class mass_create_student_section_programs
{
    protected System.Web.UI.UpdatePanel update_panel_settings;
    protected System.Web.UI.WebControls.Label lbl_grade_range;
    protected System.Web.UI.WebControls.Label lbl_grade_from;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_from;
    protected System.Web.UI.WebControls.Label lbl_grade_to;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_to;
    protected System.Web.UI.UpdatePanel update_panel_range;
    protected System.Web.UI.WebControls.Label lbl_course_sections;
    protected System.Web.UI.WebControls.PlaceHolder ph_course_section;
    protected System.Web.UI.WebControls.Label lbl_course_section_term;
    protected System.Web.UI.WebControls.DropDownList ddl_course_section_term;
    protected System.Web.UI.WebControls.Label lbl_course_section_teacher;
    protected System.Web.UI.WebControls.DropDownList ddl_course_section_teacher;
    protected System.Web.UI.WebControls.Label lbl_program_type;
    protected System.Web.UI.WebControls.DropDownList ddl_program_type;
    protected System.Web.UI.WebControls.Label lbl_programs_in_program_type;
    protected System.Web.UI.WebControls.DropDownList ddl_programs_in_program_type;
    protected System.Web.UI.WebControls.Label lbl_course_section_available;
    protected System.Web.UI.WebControls.ListBox lbox_course_section_available;
    protected System.Web.UI.WebControls.Label lbl_note;
    protected System.Web.UI.WebControls.Button btn_mass_create;
    protected System.Web.UI.UpdatePanel update_panel_summary;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.WebControls.Label lbl_summary;
    protected System.Web.UI.WebControls.Repeater rpt_summary;
    protected System.Web.UI.WebControls.Label lbl_student_list;
    protected System.Web.UI.WebControls.Repeater rpt_student_list;
    protected progress ucProgress;
}
