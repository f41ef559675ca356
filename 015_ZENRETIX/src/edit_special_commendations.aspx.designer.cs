public partial class edit_special_commendations
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;

    protected global::System.Web.UI.UpdatePanel update_panel_main;

    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;

    protected global::System.Web.UI.WebControls.Label lbl_main;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.LinkButton lb_add_row;

    protected global::System.Web.UI.WebControls.LinkButton lb_save_add;

    protected global::System.Web.UI.WebControls.LinkButton lb_cancel_add;

    protected global::System.Web.UI.WebControls.Panel pnl_main;

    protected global::System.Web.UI.WebControls.Panel pnl_add;

    protected global::System.Web.UI.WebControls.GridView gv_commendations_add;

    protected global::System.Web.UI.WebControls.GridView gv_commendations;
}
