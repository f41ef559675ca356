public partial class discipline_referrals
{
    protected global::progress ucProgress;

    protected global::System.Web.UI.UpdatePanel update_panel_top;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_all_students;

    protected global::System.Web.UI.WebControls.CheckBox cb_all_students;

    protected global::Telerik.Web.UI.RadComboBox wc_students;

    protected global::System.Web.UI.UpdatePanel update_panel_student_info;

    protected global::System.Web.UI.WebControls.Label lbl_student_id;

    protected global::System.Web.UI.WebControls.Label lbl_student_id_data;

    protected global::System.Web.UI.WebControls.Label lbl_student_name;

    protected global::System.Web.UI.WebControls.Label lbl_student_name_data;

    protected global::System.Web.UI.WebControls.Label lbl_student_grade;

    protected global::System.Web.UI.WebControls.Label lbl_student_grade_data;

    protected global::System.Web.UI.WebControls.Label lbl_student_birth_date;

    protected global::System.Web.UI.WebControls.Label lbl_student_birth_date_data;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.WebControls.Label lbl_discipline_pending;

    protected global::System.Web.UI.UpdatePanel update_panel_discipline_records_list_pending;

    protected global::System.Web.UI.WebControls.ListBox lbox_discipline_pending;

    protected global::System.Web.UI.WebControls.Label lbl_discipline_records_accepted;

    protected global::System.Web.UI.UpdatePanel update_panel_discipline_records_list_accepted;

    protected global::System.Web.UI.WebControls.ListBox lbox_discipline_accepted;

    protected global::System.Web.UI.WebControls.Panel pnl_discipline_info;

    protected global::System.Web.UI.UpdatePanel update_panel_discipline;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_delete;

    protected global::System.Web.UI.WebControls.Label lbl_no_delete;

    protected global::System.Web.UI.WebControls.Button btn_insert;

    protected global::System.Web.UI.WebControls.FormView fv_main;

    protected global::System.Web.UI.WebControls.TextBox txt_dummy;

    protected global::AjaxControlToolkit.CalendarExtender CalendarExtenderX;
}
