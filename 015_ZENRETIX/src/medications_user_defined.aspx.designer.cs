public partial class medications_user_defined
{
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.UpdatePanel update_panel_medications;

    protected global::System.Web.UI.WebControls.LinkButton lb_add_row;

    protected global::System.Web.UI.WebControls.LinkButton lb_save_add;

    protected global::System.Web.UI.WebControls.LinkButton lb_cancel_add;

    protected global::System.Web.UI.WebControls.Label lbl_sort;

    protected global::System.Web.UI.WebControls.DropDownList ddl_sort;

    protected global::System.Web.UI.WebControls.Panel pnl_medications;

    protected global::System.Web.UI.WebControls.Panel pnl_add;

    protected global::System.Web.UI.WebControls.GridView gv_medications_add;

    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_medications;

    protected global::System.Web.UI.WebControls.GridView gv_medications;
}
