public partial class missing_scores_report
{
    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded_NOT;
    protected global::System.Web.UI.WebControls.Label lbl_run_office_to_teacher;
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.Label lbl_instructions;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_course;
    protected global::System.Web.UI.WebControls.Label lbl_courses;
    protected global::System.Web.UI.WebControls.CheckBox cb_select_all;
    protected global::System.Web.UI.WebControls.ListBox lbox_courses;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_random;
    protected global::System.Web.UI.WebControls.Label lbl_find;
    protected global::Telerik.Web.UI.RadComboBox wc_students;
    protected global::System.Web.UI.WebControls.ListBox lbox_student_sub;
    protected global::System.Web.UI.WebControls.Label lbl_date;
    protected global::System.Web.UI.WebControls.TextBox txt_date;
    protected global::System.Web.UI.WebControls.ImageButton img_btn1;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::System.Web.UI.WebControls.RadioButtonList rlbl_SelectMissing;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_student;
    protected global::System.Web.UI.WebControls.CheckBox cb_message;
    protected global::System.Web.UI.WebControls.TextBox txt_message;
    protected global::System.Web.UI.WebControls.CheckBox cb_page;
    protected global::System.Web.UI.WebControls.Button btn_search;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Panel pnl_main;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.Repeater rpt_students;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_legend;
    protected global::System.Web.UI.WebControls.Label lbl_legend;
}
