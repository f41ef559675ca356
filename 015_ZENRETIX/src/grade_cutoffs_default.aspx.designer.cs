public partial class grade_cutoffs_default
{
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::progress ucProgress;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.Label lbl_instructions;
    protected global::System.Web.UI.WebControls.LinkButton lb_add;
    protected global::System.Web.UI.WebControls.LinkButton lb_submit_add;
    protected global::System.Web.UI.WebControls.LinkButton lb_cancel_add;
    protected global::System.Web.UI.WebControls.Panel pnl_main;
    protected global::System.Web.UI.WebControls.GridView gv_main;
    protected global::System.Web.UI.WebControls.Label lbl_instructions2;
    protected global::System.Web.UI.WebControls.Panel pnl_ResultDefs;
    protected global::System.Web.UI.UpdatePanel update_panel_resultDefs;
    protected global::System.Web.UI.WebControls.Label lbl_numOfResults;
    protected global::System.Web.UI.WebControls.DropDownList ddl_num_resultDefs;
    protected global::System.Web.UI.WebControls.Label lbl_numOfResults_warning;
    protected global::System.Web.UI.WebControls.GridView gv_result_color;
}
