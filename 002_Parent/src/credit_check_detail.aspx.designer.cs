public partial class online_parent_credit_check_detail
{
    protected progress ucProgress;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.DropDownList ddl_student_names;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_access;

    protected global::System.Web.UI.UpdatePanel update_panel_report;

    protected global::System.Web.UI.WebControls.Panel pnlDetails;

    protected global::System.Web.UI.WebControls.Repeater rptMaster;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_no_access;

    protected global::System.Web.UI.WebControls.Panel pnl_no_access;

    protected global::System.Web.UI.WebControls.Label lbl_no_access;
}
