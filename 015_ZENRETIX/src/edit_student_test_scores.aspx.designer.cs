public partial class edit_student_test_scores
{
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.WebControls.DropDownList ddlDisplay;
    protected global::controls_test_score_selection_control ctlTestSelection;
    protected global::System.Web.UI.WebControls.Panel pnlEditStudentScores;
    protected global::System.Web.UI.WebControls.Label lbl_grade;
    protected global::System.Web.UI.WebControls.DropDownList ddl_grades;
    protected global::System.Web.UI.WebControls.Label lbl_find;
    protected global::Telerik.Web.UI.RadComboBox wc_students;
    protected global::System.Web.UI.WebControls.Button btn_previous_student;
    protected global::System.Web.UI.WebControls.Button btn_next_student;
    protected global::System.Web.UI.WebControls.Panel pnl_student_info;
    protected global::System.Web.UI.WebControls.Label lbl_student_id;
    protected global::System.Web.UI.WebControls.Label lbl_student_id_data;
    protected global::System.Web.UI.WebControls.Label lbl_student_name;
    protected global::System.Web.UI.WebControls.Label lbl_student_name_data;
    protected global::System.Web.UI.WebControls.Label lbl_student_grade;
    protected global::System.Web.UI.WebControls.Label lbl_student_grade_data;
    protected global::System.Web.UI.WebControls.Label lbl_birthdate_age;
    protected global::System.Web.UI.WebControls.Label lbl_birthdate_age_data;
    protected global::System.Web.UI.WebControls.DropDownList ddlSort;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.WebControls.LinkButton lb_add_test_MN;
    protected global::System.Web.UI.WebControls.LinkButton lb_submit_add_MN;
    protected global::System.Web.UI.WebControls.LinkButton lb_cancel_add_MN;
    protected global::System.Web.UI.WebControls.Panel pnl_test_scores;
    protected global::System.Web.UI.WebControls.GridView gv_student_scores_add_MN;
    protected global::System.Web.UI.WebControls.GridView gv_student_scores_MN;
}
