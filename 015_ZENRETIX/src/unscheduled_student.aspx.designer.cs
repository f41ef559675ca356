public partial class unscheduled_student
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_sequential;

    protected global::System.Web.UI.WebControls.Label lbl_student;

    protected global::System.Web.UI.WebControls.Label lbl_course_from;

    protected global::System.Web.UI.WebControls.TextBox txt_course_from;

    protected global::System.Web.UI.WebControls.Label lbl_course_to;

    protected global::System.Web.UI.WebControls.TextBox txt_course_to;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_random;

    protected global::System.Web.UI.WebControls.Label lbl_find;

    protected global::System.Web.UI.WebControls.TextBox txt_find;

    protected global::System.Web.UI.WebControls.Label lbl_courses;

    protected global::System.Web.UI.WebControls.Label lbl_courses_to_report;

    protected global::System.Web.UI.WebControls.ListBox lbox_courses;

    protected global::System.Web.UI.WebControls.ListBox lbox_course_sub;

    protected global::System.Web.UI.WebControls.Button btn_search;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.UpdatePanel update_panel_data;

    protected global::System.Web.UI.WebControls.Repeater rpt_advisors_parent;
}
