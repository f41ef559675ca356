public partial class grade_cutoffs
{
    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded_NOT;
    protected global::System.Web.UI.WebControls.Label lbl_run_office_to_teacher;
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.HiddenField hdn_course_number;
    protected global::System.Web.UI.WebControls.HiddenField hdn_course_section_id;
    protected global::System.Web.UI.WebControls.HiddenField hdn_grade_term_code;
    protected global::System.Web.UI.WebControls.Label lbl_instructions;
    protected global::System.Web.UI.WebControls.Label lbl_course_number;
    protected global::System.Web.UI.WebControls.LinkButton lb_add;
    protected global::System.Web.UI.WebControls.LinkButton lb_submit_add;
    protected global::System.Web.UI.WebControls.LinkButton lb_cancel_add;
    protected global::System.Web.UI.WebControls.LinkButton lb_add_defaults;
    protected global::System.Web.UI.WebControls.ListBox lbox_courses;
    protected global::System.Web.UI.WebControls.Panel pnl_main;
    protected global::System.Web.UI.WebControls.GridView gv_main;
    protected global::System.Web.UI.WebControls.Panel pnl_grade_scale;
    protected global::System.Web.UI.WebControls.CheckBox cb_grade_scale_based;
    protected global::System.Web.UI.WebControls.Label lbl_grade_scale_max;
    protected global::System.Web.UI.WebControls.TextBox txt_grade_scale_max;
    protected global::System.Web.UI.WebControls.Button btn_grade_scale_ok;
    protected global::System.Web.UI.WebControls.Button btn_copy;
    protected global::Telerik.Web.UI.RadWindow WDB_Copy;
    protected global::System.Web.UI.UpdatePanel update_panel_copy;
    protected global::System.Web.UI.WebControls.Label lbl_header;
    protected global::System.Web.UI.WebControls.CheckBox cb_select_all;
    protected global::System.Web.UI.WebControls.ListBox lbox_courses_copy;
    protected global::System.Web.UI.WebControls.Button btn_ok;
    protected global::System.Web.UI.WebControls.Button btn_close;
    protected global::System.Web.UI.UpdatePanel up_QuickLinks;
}
