public partial class health_custom_fields
{
    protected global::System.Web.UI.WebControls.DropDownList ddl_student_names;

    protected global::System.Web.UI.WebControls.HiddenField hdn_student_names_original;

    protected global::System.Web.UI.WebControls.HiddenField hdn_ok_to_leave;

    protected global::System.Web.UI.WebControls.HiddenField hdn_rpt_custom_row_count;

    protected global::System.Web.UI.WebControls.HiddenField hdn_rpt_health_hidden_row_count;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.Button btn_back;

    protected global::System.Web.UI.WebControls.Button btn_next;

    protected global::System.Web.UI.WebControls.Label lbl_student;

    protected global::System.Web.UI.WebControls.Label lbl_student_name;

    protected global::System.Web.UI.WebControls.Panel pnl_custom;

    protected global::System.Web.UI.WebControls.Label lbl_nothing_here;

    protected global::System.Web.UI.WebControls.Repeater rpt_custom;

    protected global::System.Web.UI.WebControls.Panel pnl_done;

    protected global::System.Web.UI.WebControls.Label lbl_done;

    protected global::System.Web.UI.WebControls.Panel pnl_disabled;

    protected global::System.Web.UI.WebControls.Label lbl_disabled;

    protected global::System.Web.UI.WebControls.Panel pnl_all_disabled;

    protected global::System.Web.UI.WebControls.Label lbl_all_disabled;

    protected global::System.Web.UI.WebControls.LinkButton lb_registration_dashboard;
}
