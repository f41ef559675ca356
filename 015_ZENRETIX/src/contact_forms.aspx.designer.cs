public partial class contact_forms
{
    protected global::progress ucProgress;
    protected global::System.Web.UI.UpdatePanel update_panel_main;
    protected global::System.Web.UI.WebControls.Label lbl_file_to_upload;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.Button btn_upload;
    protected global::System.Web.UI.UpdatePanel update_panel_data;
    protected global::System.Web.UI.WebControls.Panel pnl_data;
    protected global::System.Web.UI.WebControls.GridView gv_main;
}
