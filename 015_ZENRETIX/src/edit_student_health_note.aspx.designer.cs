public partial class edit_student_health_note
{
    protected progress ucProgress;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.WebControls.Label lbl_grade;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grades;
    protected global::System.Web.UI.WebControls.Label lbl_find;
    protected global::Telerik.Web.UI.RadComboBox wc_students;
    protected global::System.Web.UI.WebControls.Button btn_previous_student;
    protected global::System.Web.UI.WebControls.Button btn_next_student;
    protected global::System.Web.UI.UpdatePanel update_panel_student_info;
    protected global::System.Web.UI.WebControls.Panel pnl_student_info;
    protected global::System.Web.UI.WebControls.Label lbl_student_name;
    protected global::System.Web.UI.WebControls.Label Label4;
    protected global::System.Web.UI.WebControls.Label Label5;
    protected global::System.Web.UI.WebControls.Label Label6;
    protected global::System.Web.UI.WebControls.Label lbl_full_name;
    protected global::System.Web.UI.WebControls.Label lbl_grade_level;
    protected global::System.Web.UI.WebControls.Label lbl_student_id;
    protected global::System.Web.UI.WebControls.Label lbl_birthdate;
    protected global::System.Web.UI.WebControls.Panel pnl_immunization_info;
    protected global::System.Web.UI.UpdatePanel update_panel_health_note;
    protected global::System.Web.UI.WebControls.TextBox txt_last_changed;
    protected global::System.Web.UI.WebControls.TextBox txt_narrative;
    protected global::System.Web.UI.WebControls.Button btn_save;
    protected global::System.Web.UI.WebControls.TextBox txt_update_date;
}
