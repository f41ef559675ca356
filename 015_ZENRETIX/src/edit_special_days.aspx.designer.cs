public partial class edit_special_days
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;

    protected global::progress ucProgress;

    protected global::System.Web.UI.UpdatePanel update_panel_grade;

    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;

    protected global::System.Web.UI.WebControls.Label lbl_grade;

    protected global::System.Web.UI.WebControls.DropDownList ddl_grade;

    protected global::System.Web.UI.WebControls.Label lbl_mixed;

    protected global::System.Web.UI.WebControls.Panel pnl_day_info;

    protected global::System.Web.UI.UpdatePanel update_panel_days;

    protected global::System.Web.UI.WebControls.GridView gv_days;
}
