public partial class contact_forms_signatures
{
    protected global::progress ucProgress;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.Label lbl_forms;
    protected global::System.Web.UI.WebControls.DropDownList ddl_forms;
    protected global::System.Web.UI.WebControls.Label lbl_sort_by;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_sort;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Button btn_export;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.WebControls.Repeater rpt_contacts;
}
