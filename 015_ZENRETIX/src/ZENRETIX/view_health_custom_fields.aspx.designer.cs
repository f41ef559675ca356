namespace ZENRETIX
{

    public partial class view_health_custom_fields
    {
        protected global::System.Web.UI.WebControls.HiddenField hdn_rpt_custom_row_count;
        protected global::System.Web.UI.WebControls.Label lbl_grade;
        protected global::System.Web.UI.WebControls.DropDownList ddl_grades;
        protected global::System.Web.UI.WebControls.Label lbl_find;
        protected global::Telerik.Web.UI.RadComboBox wc_students;
        protected global::System.Web.UI.WebControls.Button btn_previous_student;
        protected global::System.Web.UI.WebControls.Button btn_next_student;
        protected global::System.Web.UI.UpdatePanel update_panel_student_info;
        protected global::System.Web.UI.WebControls.TextBox hdn_txt_current_default_immunization;
        protected global::System.Web.UI.WebControls.TextBox hdn_txt_current_default_date;
        protected global::System.Web.UI.WebControls.Panel pnl_student_info;
        protected global::System.Web.UI.WebControls.Label lbl_student_name;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.Label lbl_full_name;
        protected global::System.Web.UI.WebControls.Label lbl_grade_level;
        protected global::System.Web.UI.WebControls.Label lbl_student_id;
        protected global::System.Web.UI.WebControls.Label lbl_birthdate;
        protected global::System.Web.UI.WebControls.LinkButton lb_edit_data;
        protected global::System.Web.UI.WebControls.LinkButton lb_cancel_edit_data;
        protected global::System.Web.UI.WebControls.LinkButton lb_update_data;
        protected global::System.Web.UI.WebControls.Panel pnl_data;
        protected global::System.Web.UI.UpdatePanel up_health_info;
        protected global::System.Web.UI.WebControls.Repeater rpt_students;
        protected global::System.Web.UI.WebControls.Panel pnl_edit;
        protected global::System.Web.UI.WebControls.Repeater rpt_custom;
        protected global::System.Web.UI.WebControls.LinkButton lb_immunizations;
        protected global::System.Web.UI.WebControls.LinkButton lb_medical_emergency_plan;
        protected global::System.Web.UI.WebControls.LinkButton lb_medications;
        protected global::System.Web.UI.WebControls.LinkButton lb_visit_log;
        protected global::System.Web.UI.WebControls.LinkButton lb_health_history;
    }
}
