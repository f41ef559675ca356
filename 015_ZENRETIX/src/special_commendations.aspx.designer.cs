public partial class activities_special_commendations
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.WebControls.Panel pnl_main;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;
    protected global::System.Web.UI.WebControls.Label lbl_activites;
    protected global::System.Web.UI.WebControls.ListBox lbox_activities;
    protected global::System.Web.UI.WebControls.Label lbl_link;
    protected global::System.Web.UI.WebControls.ListBox lbox_link;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Label lbl_commendations;
    protected global::System.Web.UI.WebControls.ListBox lbox_commendations;
}
