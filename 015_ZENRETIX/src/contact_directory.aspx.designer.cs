public partial class contact_directory
{
    protected global::System.Web.UI.UpdatePanel update_panel_search;
    protected global::System.Web.UI.WebControls.Label lbl_contact_type;
    protected global::System.Web.UI.WebControls.DropDownList ddl_contact_type;
    protected global::System.Web.UI.WebControls.Button btn_search;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Button btn_export;
    protected global::progress ucProgress;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.WebControls.PlaceHolder plh_data;
    protected global::System.Web.UI.WebControls.Label lbl_report_title;
    protected global::System.Web.UI.WebControls.Repeater rpt_contacts;
}
