public partial class edit_activity_defs {
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row_main;
    protected global::System.Web.UI.WebControls.Label lbl_main;
    protected global::System.Web.UI.WebControls.Button btn_print_main;
    protected global::System.Web.UI.WebControls.Button btn_add_main;
    protected global::System.Web.UI.WebControls.Panel pnl_main;
    protected global::System.Web.UI.WebControls.GridView gv_main;
    protected global::System.Web.UI.UpdatePanel update_panel_activities;
    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;
    protected global::System.Web.UI.WebControls.Label lbl_year_title;
    protected global::System.Web.UI.WebControls.Label lbl_school_year;
    protected global::System.Web.UI.WebControls.DropDownList ddl_school_year;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Button btn_export;
    protected global::System.Web.UI.WebControls.Panel pnl_activities;
    protected global::System.Web.UI.WebControls.GridView gv_activities;
}
