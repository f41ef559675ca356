public partial class home
{
    protected global::progress ucProgress;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl wdb_Students;

    protected global::System.Web.UI.UpdatePanel update_panel_new_students;

    protected global::AjaxControlToolkit.ModalPopupExtender mpe_students;

    protected global::System.Web.UI.WebControls.Button btn_dummy_button;

    protected global::System.Web.UI.WebControls.Panel pnl_students;

    protected global::System.Web.UI.WebControls.Label lbl_title;

    protected global::System.Web.UI.WebControls.Repeater rpt_courses;

    protected global::System.Web.UI.WebControls.Button btn_print_students;

    protected global::System.Web.UI.WebControls.Button btn_close_students;

    protected global::System.Web.UI.WebControls.Label lbl_school_year;

    protected global::System.Web.UI.WebControls.Label lbl_teacher_name;

    protected global::System.Web.UI.WebControls.Label lbl_default_term;

    protected global::System.Web.UI.WebControls.LinkButton lb_students;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_x1314_notes;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_grades_GA;

    protected global::System.Web.UI.WebControls.Label lbl_grades_GA;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_grades_midterm_GA;

    protected global::System.Web.UI.WebControls.Label lbl_grades_midterm_GA;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_sb_GA;

    protected global::System.Web.UI.WebControls.Label lbl_sb_GA;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl MessageHeaderDiv;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl MainMessageDiv;
}
