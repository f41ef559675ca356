public partial class add_courses_to_student
{
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.Label lbl_grades;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grades;
    protected global::System.Web.UI.WebControls.Label lbl_find;
    protected global::Telerik.Web.UI.RadComboBox wc_students;
    protected global::System.Web.UI.WebControls.Button btn_previous_student;
    protected global::System.Web.UI.WebControls.Button btn_next_student;
    protected global::System.Web.UI.WebControls.Button btn_save;
    protected global::System.Web.UI.WebControls.Button btn_revert;
    protected global::System.Web.UI.WebControls.Panel pnl_student;
    protected global::System.Web.UI.WebControls.Label lbl_student_id;
    protected global::System.Web.UI.WebControls.Label lbl_student_id_data;
    protected global::System.Web.UI.WebControls.Label lbl_student_name;
    protected global::System.Web.UI.WebControls.Label lbl_student_name_data;
    protected global::System.Web.UI.WebControls.Label lbl_grade;
    protected global::System.Web.UI.WebControls.Label lbl_grade_data;
    protected global::System.Web.UI.UpdatePanel update_panel_overall;
    protected global::System.Web.UI.WebControls.Panel pnl_overall;
    protected global::System.Web.UI.WebControls.HiddenField hdn_sturefnum;
    protected global::System.Web.UI.WebControls.Label lbl_course_selection;
    protected global::System.Web.UI.WebControls.ListBox lbox_courses;
    protected global::System.Web.UI.WebControls.Label lbl_selected_courses;
    protected global::System.Web.UI.WebControls.ListBox lbox_selected_courses;
    protected global::System.Web.UI.WebControls.Label lbl_results;
    protected global::System.Web.UI.WebControls.LinkButton lb_student_data;
    protected global::System.Web.UI.WebControls.LinkButton lb_print_schedule;
}
