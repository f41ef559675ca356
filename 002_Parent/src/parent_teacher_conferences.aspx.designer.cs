public partial class parent_teacher_conferences
{
    protected progress ucProgress;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Button btn_Print;

    protected global::System.Web.UI.WebControls.Panel pnl_data;

    protected global::System.Web.UI.WebControls.Label lbl_no_students;

    protected global::System.Web.UI.WebControls.Repeater rpt_students;
}
