public partial class tags
{
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.UpdatePanel update_panel_tags;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Button btnExport;
    protected global::System.Web.UI.WebControls.TextBox txt_add_tag;
    protected global::System.Web.UI.WebControls.Button btn_add_tag;
    protected global::System.Web.UI.WebControls.Panel pnl_tags;
    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;
    protected global::System.Web.UI.WebControls.GridView gv_tags;
}
