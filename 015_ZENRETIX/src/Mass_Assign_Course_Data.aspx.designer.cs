public partial class Mass_Assign_Course_Data
{
    protected global::progress Progress1;
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_controls;
    protected global::System.Web.UI.WebControls.DropDownList ddl_change_field;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_normal_stuff;
    protected global::System.Web.UI.WebControls.TextBox txt_new_value;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_bell_schedule;
    protected global::System.Web.UI.WebControls.DropDownList ddl_bell_schedule;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_instructional_method;
    protected global::System.Web.UI.WebControls.DropDownList ddl_instructional_method;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_teacher_1_classroom_position;
    protected global::System.Web.UI.WebControls.DropDownList ddl_teacher_1_classroom_position;
    protected global::System.Web.UI.WebControls.Label lbl_value_prompt;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_gradel_level;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_level;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_override;
    protected global::System.Web.UI.WebControls.DropDownList ddl_change_or_not;
    protected global::System.Web.UI.WebControls.Button btn_DoIt;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.UpdatePanel update_panel_summary;
    protected global::System.Web.UI.WebControls.Button btn_summary_print;
    protected global::System.Web.UI.WebControls.Button btn_summary_cancel;
    protected global::System.Web.UI.WebControls.Panel pnl_summary_detail;
    protected global::System.Web.UI.WebControls.Label lbl_summary;
    protected global::System.Web.UI.WebControls.Repeater rpt_summary;
    protected global::System.Web.UI.WebControls.Label lbl_summary_explanation_courses_and_sections;
    protected global::System.Web.UI.WebControls.Label lbl_updated_course_records;
    protected global::System.Web.UI.WebControls.Repeater rpt_updated_course_records;
    protected global::System.Web.UI.WebControls.Label lbl_updated_section_records;
    protected global::System.Web.UI.WebControls.Repeater rpt_updated_section_records;
    protected global::System.Web.UI.WebControls.Label lbl_update_errors;
    protected global::System.Web.UI.WebControls.Repeater rpt_update_errors;
}
