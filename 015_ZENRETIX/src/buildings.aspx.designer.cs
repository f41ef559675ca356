public partial class buildings
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;

    protected global::System.Web.UI.WebControls.Label lbl_indistrict;

    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;

    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;

    protected global::System.Web.UI.UpdatePanel update_panel_district;

    protected global::System.Web.UI.WebControls.LinkButton lb_add_row_district;

    protected global::Telerik.Web.UI.RadGrid gv_district;

    protected global::System.Web.UI.UpdatePanel update_panel_buildings;

    protected global::System.Web.UI.WebControls.LinkButton lb_add_row;

    protected global::Telerik.Web.UI.RadGrid gv_buildings;
}
