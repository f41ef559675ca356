public partial class report_schedule_table
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_overall;

    protected global::System.Web.UI.WebControls.Label lbl_grades;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_sem_selected;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_tri_selected;

    protected global::System.Web.UI.WebControls.Label lbl_select;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Panel pnl_ByGrade;

    protected global::System.Web.UI.WebControls.Label lbl_grade;

    protected global::System.Web.UI.WebControls.Label lbl_grade_from;

    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_from;

    protected global::System.Web.UI.WebControls.Label lbl_grade_to;

    protected global::System.Web.UI.WebControls.DropDownList ddl_grade_to;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_ByRandom;

    protected global::System.Web.UI.WebControls.Label lbl_find;

    protected global::Telerik.Web.UI.RadComboBox wc_students;

    protected global::System.Web.UI.WebControls.ListBox lbox_student_sub;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_ByCourse;

    protected global::System.Web.UI.WebControls.Label lbl_available;

    protected global::System.Web.UI.WebControls.Label lbl_selected;

    protected global::Telerik.Web.UI.RadComboBox rcb_courses;

    protected global::System.Web.UI.WebControls.ListBox lbox_selected_courses;

    protected global::System.Web.UI.WebControls.Label lbl_sort;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_sort_order;

    protected global::System.Web.UI.WebControls.Button btn_report;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Button btn_export;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_report;

    protected global::System.Web.UI.UpdatePanel update_panel_report;

    protected global::System.Web.UI.WebControls.Label lbl_subheader;

    protected global::System.Web.UI.WebControls.Repeater rpt_schedule;
}
