namespace ZENRETIX.Integration
{
    public partial class Canvas_Import_Old
    {
        protected global::System.Web.UI.UpdatePanel update_panel_main;
        protected progress Progress1;
        protected global::System.Web.UI.WebControls.Label lbl_files_to_merge;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Label lbl_file;
        protected global::System.Web.UI.WebControls.Button btn_analyze;
        protected global::System.Web.UI.WebControls.Button btn_import;
        protected global::System.Web.UI.WebControls.Button btn_print;
        protected global::System.Web.UI.WebControls.Panel pnl_main;
        protected global::System.Web.UI.WebControls.GridView gv_analyze;
        protected global::System.Web.UI.WebControls.GridView gv_import;
    }
}
