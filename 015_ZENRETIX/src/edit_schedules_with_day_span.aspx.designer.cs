public partial class edit_schedules_with_day_span
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::progress ucProgress;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.HiddenField hdn_sort_schedule_by;
    protected global::System.Web.UI.WebControls.HiddenField hdn_empty_row_counter;
    protected global::System.Web.UI.WebControls.Label lbl_grades;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grades;
    protected global::System.Web.UI.WebControls.Label lbl_find;
    protected global::Telerik.Web.UI.RadComboBox wc_students;
    protected global::System.Web.UI.WebControls.Button btn_previous_student;
    protected global::System.Web.UI.WebControls.Button btn_next_student;
    protected global::System.Web.UI.WebControls.Panel pnl_student;
    protected global::System.Web.UI.WebControls.Label lbl_student_id;
    protected global::System.Web.UI.WebControls.Label lbl_student_id_data;
    protected global::System.Web.UI.WebControls.Label lbl_student_name;
    protected global::System.Web.UI.WebControls.Label lbl_student_name_data;
    protected global::System.Web.UI.WebControls.Image img_confidential;
    protected global::System.Web.UI.WebControls.Label lbl_grade;
    protected global::System.Web.UI.WebControls.Label lbl_grade_data;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Button btn_save;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.DropDownList ddl_Course_Main;
    protected global::System.Web.UI.WebControls.Panel pnl_main;
    protected global::System.Web.UI.WebControls.Panel pnl_Schedule;
    protected global::System.Web.UI.WebControls.GridView gv_main;
    protected global::System.Web.UI.WebControls.GridView gv_main_midterm;
    protected global::System.Web.UI.UpdatePanel update_panel_links;
    protected global::System.Web.UI.WebControls.LinkButton lb_student_data;
    protected global::System.Web.UI.WebControls.LinkButton lb_student_scope;
    protected global::System.Web.UI.WebControls.LinkButton lb_print_schedule;
    protected global::System.Web.UI.WebControls.LinkButton lb_print_transcript;
}
