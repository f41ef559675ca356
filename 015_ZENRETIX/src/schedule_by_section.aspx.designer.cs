public partial class schedule_by_section
{
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.Label lbl_course;
    protected global::System.Web.UI.WebControls.DropDownList ddl_courses;
    protected global::System.Web.UI.WebControls.Label lbl_section;
    protected global::System.Web.UI.WebControls.DropDownList ddl_sections;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.Panel pnl_overall;
    protected global::System.Web.UI.WebControls.Label lbl_grades;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grades;
    protected global::System.Web.UI.WebControls.Label lbl_student_selection;
    protected global::System.Web.UI.WebControls.ListBox lbox_students;
    protected global::System.Web.UI.WebControls.Label lbl_selected_students;
    protected global::System.Web.UI.WebControls.ListBox lbox_selected_students;
    protected global::System.Web.UI.WebControls.Button btn_save;
    protected global::System.Web.UI.WebControls.Button btn_revert;
    protected global::System.Web.UI.WebControls.Label lbl_results;
    protected global::System.Web.UI.WebControls.LinkButton lb_student_data;
    protected global::System.Web.UI.WebControls.LinkButton lb_print_schedule;
}
