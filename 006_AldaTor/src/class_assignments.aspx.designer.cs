public partial class class_assignments
{

    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded_NOT;

    protected global::System.Web.UI.WebControls.Label lbl_run_office_to_teacher;

    protected global::progress ucProgress;

    protected global::System.Web.UI.WebControls.Panel pnl_courses_loaded;

    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.Label lbl_default_term;

    protected global::System.Web.UI.WebControls.Label lbl_courses;

    protected global::System.Web.UI.WebControls.CheckBox cb_select_all;

    protected global::System.Web.UI.WebControls.ListBox lbox_courses;

    protected global::System.Web.UI.WebControls.Button btn_search;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Repeater rpt_courses;

}
