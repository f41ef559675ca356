public partial class move_into_adv_section
{
    protected global::System.Web.UI.UpdatePanel update_panel_search;

    protected global::System.Web.UI.WebControls.Label lbl_instr;

    protected global::System.Web.UI.WebControls.Label lbl_students;

    protected global::System.Web.UI.WebControls.RadioButtonList rbl_students;

    protected global::System.Web.UI.WebControls.Panel pnl_students1;

    protected global::System.Web.UI.WebControls.Label lbl_student_from;

    protected global::System.Web.UI.WebControls.DropDownList ddl_student_from;

    protected global::System.Web.UI.WebControls.Label lbl_student_to;

    protected global::System.Web.UI.WebControls.DropDownList ddl_student_to;

    protected global::System.Web.UI.WebControls.Panel pnl_students2;

    protected global::System.Web.UI.WebControls.Label Label2;

    protected global::System.Web.UI.WebControls.TextBox txt_find;

    protected global::System.Web.UI.WebControls.ListBox lbox_student_main;

    protected global::System.Web.UI.WebControls.Label lbl_selected_students;

    protected global::System.Web.UI.WebControls.ListBox lbox_selected_students;

    protected global::System.Web.UI.WebControls.HiddenField hdn_selected_students;

    protected global::System.Web.UI.WebControls.Button btn_show_report;

    protected progress ucProgress;
}
