public partial class Discipline_Edit_Actions
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;

    protected global::System.Web.UI.WebControls.Button btn_print;

    protected global::System.Web.UI.WebControls.Label lbl_predefined;

    protected global::System.Web.UI.WebControls.Panel pnl_predefined;

    protected global::System.Web.UI.UpdatePanel update_panel_predefined;

    protected global::System.Web.UI.WebControls.GridView gv_predefined;

    protected global::System.Web.UI.WebControls.Label lbl_user_defined;

    protected global::System.Web.UI.WebControls.Panel pnl_Consequences;

    protected global::System.Web.UI.UpdatePanel update_panel_Consequences;

    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;

    protected global::System.Web.UI.WebControls.GridView gv_Consequences;
}
