public partial class Teacher_Period_Attend_Report_For_a_Stu
{
    protected global::progress ucProgress;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.CheckBox cb_all_students;
    protected global::System.Web.UI.WebControls.Label lbl_find;
    protected global::System.Web.UI.WebControls.TextBox txt_find;
    protected global::AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected global::System.Web.UI.WebControls.Label lbl_available_students;
    protected global::System.Web.UI.WebControls.Label lbl_selected_students;
    protected global::System.Web.UI.WebControls.ListBox lbox_students;
    protected global::System.Web.UI.WebControls.ListBox lbox_students_sub;
    protected global::System.Web.UI.WebControls.Label lbl_days_from;
    protected global::System.Web.UI.WebControls.Label lbl_days_to;
    protected global::System.Web.UI.WebControls.ListBox lbox_days_from;
    protected global::System.Web.UI.WebControls.ListBox lbox_days_to;
    protected global::System.Web.UI.WebControls.Button btn_search;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_student_output;
    protected global::System.Web.UI.WebControls.Label lbl_day_from_s;
    protected global::System.Web.UI.WebControls.Label lbl_day_to_s;
    protected global::System.Web.UI.WebControls.Repeater rpt_student_parent;
    protected global::System.Web.UI.WebControls.GridView gv_footer;
    protected global::System.Web.UI.WebControls.LinkButton lb_Edit_Attendance;
}
