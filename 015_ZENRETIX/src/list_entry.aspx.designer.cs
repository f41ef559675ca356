public partial class list_entry
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.DropDownList ddl_term_types;
    protected global::System.Web.UI.WebControls.Panel pnl_terms;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Quarters;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Semesters;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Trimesters;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Weeks;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_summer;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_select;
    protected global::System.Web.UI.WebControls.Button btn_ok_search;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_sequential;
    protected global::System.Web.UI.WebControls.Label lbl_student;
    protected global::System.Web.UI.WebControls.Label lbl_course_from;
    protected global::System.Web.UI.WebControls.TextBox txt_course_from;
    protected global::System.Web.UI.WebControls.Label lbl_course_to;
    protected global::System.Web.UI.WebControls.TextBox txt_course_to;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_teacher;
    protected global::System.Web.UI.WebControls.Label lbl_teacher_from;
    protected global::System.Web.UI.WebControls.ListBox lbox_teacher;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_random;
    protected global::System.Web.UI.WebControls.Label lbl_header;
    protected global::System.Web.UI.WebControls.ListBox lbox_course_names;
    protected global::System.Web.UI.WebControls.ListBox lbox_course_sub;
    protected global::progress ucProgress;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.Label lbl_course_number;
    protected global::System.Web.UI.WebControls.DropDownList ddl_courses;
    protected global::System.Web.UI.WebControls.Button btn_save;
    protected global::System.Web.UI.WebControls.Panel pnl_main;
    protected global::System.Web.UI.WebControls.GridView gv_main;
}
